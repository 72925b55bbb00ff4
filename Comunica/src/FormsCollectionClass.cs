using System.Collections;
using System.Windows.Forms;

namespace Comunica
{
    /// <summary>
    /// The open forms of the program (Program.Forms). FormPrincipal adds itself on creation.
    /// </summary>
    public class FormsCollectionClass : CollectionBase
    {
        public Form this[int indice]
        {
            get { return (Form)List[indice]; }
        }

        public void Add(Form form)
        {
            List.Add(form);
        }
    }
}
