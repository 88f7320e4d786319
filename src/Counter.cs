/*
 * Holds an Id and a Num, both as mutable strings.
 */
namespace XepHang2
{
    class Counter
    {
        public string Id { get; set; }
        public string Num { get; set; }

        /// <summary>
        /// Stores both arguments as given, without any checks.
        /// </summary>
        public Counter(string id, string num) {
            Id = id;
            Num = num;
        }
    }
}
