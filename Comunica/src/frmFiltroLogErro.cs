namespace Comunica
{
    /// <summary>
    /// Exibir > Relatório Erros. The same period filter as frmFiltroLogTrans, reading the "ERRO"
    /// rows, whose list gets the message column and opens frmLogErro on double-click.
    /// </summary>
    public class frmFiltroLogErro : frmFiltroLogTrans
    {
        public frmFiltroLogErro()
        {
            _tipoLog = "ERRO";
            this.Name = "frmFiltroLogErro";
            this.Text = "Relatório Erros";
        }
    }
}
