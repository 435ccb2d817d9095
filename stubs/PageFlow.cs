// Stand-in for the page flow runtime: runs a flow from the activity tree of its definition,
// keeps one instance per flow type in the browser's session (or per process outside a request)
// and redirects with Response.Redirect(url, false), so the page goes on after a redirect.
using System;
using System.Collections;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using Microsoft.Practices.PageFlow.WorkflowFoundation;
using Microsoft.Practices.PageFlow.WorkflowFoundation.Activities;

namespace Microsoft.Practices.PageFlow
{
    public enum AbandonBehavior
    {
        AllowAndSaveInstance
    }

    public interface IPageFlow
    {
        IDictionary UserData { get; }
        PageState CurrentPage { get; }
        bool Running { get; }
        void Start();
        void SetCurrentPage(string pageName);
        void RedirectToCurrentPage();
        void Next();
        void Navigate(string transitionName);
        void Abort(bool redirectToAbortUrl);
        void Complete();
    }

    public interface IPageFlowProvider
    {
        IPageFlow GetPageFlow(Type pageFlowType);
    }

    public static class PageFlowDirectory
    {
        public static IPageFlowProvider Provider { get; } = new WorkflowFoundationPageFlowProvider();
    }
}

namespace Microsoft.Practices.PageFlow.WorkflowFoundation
{
    public class WorkflowFoundationPageFlowProvider : IPageFlowProvider
    {
        private readonly Hashtable instances = new Hashtable();

        public IPageFlow GetPageFlow(Type pageFlowType)
        {
            HttpContext context = HttpContext.Current;
            object pageFlow = context != null ? context.Session[pageFlowType.FullName] : instances[pageFlowType];
            if (pageFlow == null)
            {
                pageFlow = new WorkflowFoundationPageFlow((Activities.PageFlow)Activator.CreateInstance(pageFlowType));
                if (context != null)
                    context.Session[pageFlowType.FullName] = pageFlow;
                else
                    instances[pageFlowType] = pageFlow;
            }
            return (IPageFlow)pageFlow;
        }
    }

    public class WorkflowFoundationPageFlow : IPageFlow
    {
        private readonly Activities.PageFlow definition;

        public WorkflowFoundationPageFlow(Activities.PageFlow definition)
        {
            this.definition = definition;
            UserData = new Hashtable();
        }

        public IDictionary UserData { get; private set; }
        public PageState CurrentPage { get; private set; }
        public bool Running { get; private set; }

        public void Start()
        {
            UserData = new Hashtable();
            Running = true;
            SetCurrentPage(definition.InitialStateName);
        }

        public void SetCurrentPage(string pageName)
        {
            CurrentPage = (PageState)Find(definition, pageName);
        }

        public void RedirectToCurrentPage()
        {
            Redirect(CurrentPage.Url);
        }

        public void Next()
        {
            Navigate(CurrentPage.DefaultTransition);
        }

        public void Navigate(string transitionName)
        {
            foreach (Activity activity in ((CompositeActivity)Find(CurrentPage, transitionName)).Activities)
            {
                if (activity is SetStateActivity)
                    SetCurrentPage(((SetStateActivity)activity).TargetStateName);
            }
            RedirectToCurrentPage();
        }

        public void Abort(bool redirectToAbortUrl)
        {
            Running = false;
            if (redirectToAbortUrl)
                Redirect(definition.AbortUrl);
        }

        public void Complete()
        {
            Running = false;
        }

        private static Activity Find(CompositeActivity parent, string name)
        {
            return parent.Activities.Find(activity => activity.Name == name);
        }

        private static void Redirect(string url)
        {
            if (HttpContext.Current != null)
                HttpContext.Current.Response.Redirect(url, false);
        }
    }
}
