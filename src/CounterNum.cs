/*
 * Holds an Id and a Num string pair, shaped the same as Counter.
 */
namespace XepHang2
{
    class CounterNum
    {
        public string Id { get; set; }
        public string Num { get; set; }

        /// <summary>
        /// Arguments are kept unchecked, so null stays null.
        /// </summary>
        public CounterNum(string id, string num) {
            Id = id;
            Num = num;
        }
    }
}
