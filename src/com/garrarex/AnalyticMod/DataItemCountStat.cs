/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace com.garrarex.AnalyticMod
{
    class DataItemCountStat
    {
        public DataItemCountStat()
        {

        }
    }
}
