/*
 * Declares a sysmdule model with no members; status lookups return int instead.
 */
namespace SYCLDMOD.Models
{
    class SysMdule
    {

    }
}
