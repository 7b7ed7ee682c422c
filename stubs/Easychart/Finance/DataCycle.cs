// Stand-in for Easychart.Finance data cycles (the time span of one chart bar)
namespace Easychart.Finance
{
    public enum DataCycleBase { TICK, MINUTE, HOUR, DAY, WEEK, MONTH, QUARTER, YEAR }

    public partial class DataCycle
    {
        public DataCycle() : this(DataCycleBase.DAY, 1) { }
        public DataCycle(DataCycleBase cycleBase, int repeat) { CycleBase = cycleBase; Repeat = repeat; }
        public DataCycleBase CycleBase { get; set; }
        public int Repeat { get; set; }
        public override string ToString() { return CycleBase + (Repeat > 1 ? Repeat.ToString() : ""); }
    }
}
