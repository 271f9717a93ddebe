/*
 * Declares an empty base class that IRQThread derives from.
 */
namespace COS
{
    class ThreadClass
    {
    }
}
