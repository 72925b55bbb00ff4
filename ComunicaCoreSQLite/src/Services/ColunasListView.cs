/*
 * Resets a ListView to three columns: an unlabeled 20-pixel one, Data at 100 and Arquivo at 400,
 * with checkboxes turned off.
 */
using System.Windows.Forms;

namespace ComunicaCoreSQLite.Services
{
    public class ColunasListView
    {
        public static void GetColunas(ListView listview)
        {

            //Adiciona as colunas
            ColumnHeader _colCheckBox = new ColumnHeader();
            _colCheckBox.Text = "";
            _colCheckBox.Width = 20;

            ColumnHeader _colDataImportacao = new ColumnHeader();
            _colDataImportacao.Text = "Data";
            _colDataImportacao.Width = 100;

            ColumnHeader _colArquivo = new ColumnHeader();
            _colArquivo.Text = "Arquivo";
            _colArquivo.Width = 400;

            // Clearing first keeps repeated calls from stacking duplicate columns.
            listview.Columns.Clear();
            listview.CheckBoxes = false;

            //Adiciona as colunas ao controle
            listview.Columns.AddRange(new ColumnHeader[] { _colCheckBox, _colDataImportacao, _colArquivo });
        }
    }
}
