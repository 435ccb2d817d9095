/*
 * Defines a client-registration page flow: it starts at the registration page, submitting goes to
 * confirmation, and confirmation either succeeds or returns for correction.
 */
namespace SistemaBancario.Cliente.PageFlows {
    using System.Diagnostics;
    using System.Resources;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Compiler;
    using Microsoft.Practices.PageFlow.WorkflowFoundation.Activities;

    
    public sealed partial class CadastroClientePageFlow : Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.PageFlow {

        /// <summary>
        /// Each event pairs a transition listener with a state change; activities can only be added
        /// while CanModifyActivities is true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            this.setStateActivity1 = new System.Workflow.Activities.SetStateActivity();
            this.transitionListenerActivity1 = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.TransitionListenerActivity();
            this.setStateActivity4 = new System.Workflow.Activities.SetStateActivity();
            this.transitionListenerActivity4 = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.TransitionListenerActivity();
            this.setStateActivity3 = new System.Workflow.Activities.SetStateActivity();
            this.transitionListenerActivity3 = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.TransitionListenerActivity();
            this.setStateActivity2 = new System.Workflow.Activities.SetStateActivity();
            this.transitionListenerActivity2 = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.TransitionListenerActivity();
            this.CadastrarCliente = new System.Workflow.Activities.EventDrivenActivity();
            this.CorrigirDados = new System.Workflow.Activities.EventDrivenActivity();
            this.ConfirmarCadastro = new System.Workflow.Activities.EventDrivenActivity();
            this.SubmeterCadastroCliente = new System.Workflow.Activities.EventDrivenActivity();
            this.TelaPrincipal = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.PageState();
            this.TelaSucesso = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.PageState();
            this.TelaConfirmacao = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.PageState();
            this.CadastroCliente = new Microsoft.Practices.PageFlow.WorkflowFoundation.Activities.PageState();
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "CadastroCliente";
            // 
            // transitionListenerActivity1
            // 
            this.transitionListenerActivity1.Name = "transitionListenerActivity1";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "CadastroCliente";
            // 
            // transitionListenerActivity4
            // 
            this.transitionListenerActivity4.Name = "transitionListenerActivity4";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "TelaSucesso";
            // 
            // transitionListenerActivity3
            // 
            this.transitionListenerActivity3.Name = "transitionListenerActivity3";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "TelaConfirmacao";
            // 
            // transitionListenerActivity2
            // 
            this.transitionListenerActivity2.Name = "transitionListenerActivity2";
            // 
            // CadastrarCliente
            // 
            this.CadastrarCliente.Activities.Add(this.transitionListenerActivity1);
            this.CadastrarCliente.Activities.Add(this.setStateActivity1);
            this.CadastrarCliente.Name = "CadastrarCliente";
            // 
            // CorrigirDados
            // 
            this.CorrigirDados.Activities.Add(this.transitionListenerActivity4);
            this.CorrigirDados.Activities.Add(this.setStateActivity4);
            this.CorrigirDados.Name = "CorrigirDados";
            // 
            // ConfirmarCadastro
            // 
            this.ConfirmarCadastro.Activities.Add(this.transitionListenerActivity3);
            this.ConfirmarCadastro.Activities.Add(this.setStateActivity3);
            this.ConfirmarCadastro.Name = "ConfirmarCadastro";
            // 
            // SubmeterCadastroCliente
            // 
            this.SubmeterCadastroCliente.Activities.Add(this.transitionListenerActivity2);
            this.SubmeterCadastroCliente.Activities.Add(this.setStateActivity2);
            this.SubmeterCadastroCliente.Name = "SubmeterCadastroCliente";
            // 
            // TelaPrincipal
            // 
            this.TelaPrincipal.Activities.Add(this.CadastrarCliente);
            this.TelaPrincipal.DefaultTransition = null;
            this.TelaPrincipal.Name = "TelaPrincipal";
            this.TelaPrincipal.Url = "~/Cliente/Default.aspx";
            // 
            // TelaSucesso
            // 
            this.TelaSucesso.DefaultTransition = null;
            this.TelaSucesso.Name = "TelaSucesso";
            this.TelaSucesso.Url = "~/TelaSucesso.aspx";
            // 
            // TelaConfirmacao
            // 
            this.TelaConfirmacao.Activities.Add(this.ConfirmarCadastro);
            this.TelaConfirmacao.Activities.Add(this.CorrigirDados);
            this.TelaConfirmacao.DefaultTransition = null;
            this.TelaConfirmacao.Name = "TelaConfirmacao";
            this.TelaConfirmacao.Url = "~/Cliente/ConfirmacaoCadastro.aspx";
            // 
            // CadastroCliente
            // 
            this.CadastroCliente.Activities.Add(this.SubmeterCadastroCliente);
            this.CadastroCliente.DefaultTransition = "SubmeterCadastroCliente";
            this.CadastroCliente.Name = "CadastroCliente";
            this.CadastroCliente.Url = "~/Cliente/CadastrarCliente.aspx";
            // 
            // CadastroClientePageFlow
            // 
            this.Abandonable = Microsoft.Practices.PageFlow.AbandonBehavior.AllowAndSaveInstance;
            this.AbortUrl = "~/Cliente/Default.aspx";
            this.Activities.Add(this.CadastroCliente);
            this.Activities.Add(this.TelaConfirmacao);
            this.Activities.Add(this.TelaSucesso);
            this.Activities.Add(this.TelaPrincipal);
            this.CompletedStateName = null;
            this.Constrained = false;
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "CadastroCliente";
            this.Name = "CadastroClientePageFlow";
            this.NotRunningUrl = null;
            this.CanModifyActivities = false;

        }

        public CadastroClientePageFlow() {
            // Builds the states and transitions when the flow is constructed.
            this.InitializeComponent();
        }
    }
}
