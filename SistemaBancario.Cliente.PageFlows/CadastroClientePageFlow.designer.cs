namespace SistemaBancario.Cliente.PageFlows {
    using System.Workflow.Activities;
    using Microsoft.Practices.PageFlow.WorkflowFoundation.Activities;

    partial class CadastroClientePageFlow {
        private SetStateActivity setStateActivity1;
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity3;
        private SetStateActivity setStateActivity4;
        private TransitionListenerActivity transitionListenerActivity1;
        private TransitionListenerActivity transitionListenerActivity2;
        private TransitionListenerActivity transitionListenerActivity3;
        private TransitionListenerActivity transitionListenerActivity4;
        private EventDrivenActivity CadastrarCliente;
        private EventDrivenActivity CorrigirDados;
        private EventDrivenActivity ConfirmarCadastro;
        private EventDrivenActivity SubmeterCadastroCliente;
        private PageState TelaPrincipal;
        private PageState TelaSucesso;
        private PageState TelaConfirmacao;
        private PageState CadastroCliente;
    }
}
