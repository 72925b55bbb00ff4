/*
 * Declares an empty service class that has only a parameterless constructor.
 */
namespace ComunicaCoreSQLite.Services
{
    public class EnviarReceberOld
    {
        public EnviarReceberOld()
        { 
        
        }
    }
}
