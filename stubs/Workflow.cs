// Stand-in for the Windows Workflow activity types and the page flow activities that the flow
// definitions build (Mono's System.Workflow assemblies are empty). The activities only keep the
// tree that a definition builds; WorkflowFoundationPageFlow runs it.
using System.Collections.Generic;
using System.Workflow.ComponentModel;

namespace System.Workflow.ComponentModel
{
    public class Activity
    {
        public string Name { get; set; }
    }

    public class CompositeActivity : Activity
    {
        public List<Activity> Activities { get; } = new List<Activity>();
        protected bool CanModifyActivities { get; set; }
    }
}

namespace System.Workflow.Activities
{
    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }
    }

    public class EventDrivenActivity : CompositeActivity
    {
    }
}

namespace Microsoft.Practices.PageFlow.WorkflowFoundation.Activities
{
    public class TransitionListenerActivity : Activity
    {
    }

    public class PageState : CompositeActivity
    {
        public string Url { get; set; }
        public string DefaultTransition { get; set; }
    }

    public class PageFlow : CompositeActivity
    {
        public AbandonBehavior Abandonable { get; set; }
        public string AbortUrl { get; set; }
        public string CompletedStateName { get; set; }
        public bool Constrained { get; set; }
        public object DynamicUpdateCondition { get; set; }
        public string InitialStateName { get; set; }
        public string NotRunningUrl { get; set; }
    }
}
