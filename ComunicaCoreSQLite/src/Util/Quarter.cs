/*
 * Quarters of the year numbered 1 to 4 by position.
 */
namespace ComunicaCoreSQLite.Util
{
    public enum Quarter
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4
    }
}
