/*
 * Immutable pair of main-window splitter distances, set only through the constructor; ToString
 * gives, for example, "(Distance1: 200, Distance2: 400)".
 */
namespace JalbeRia {

    public struct MainWindowSplitterDistances {

        public MainWindowSplitterDistances(int splitterDistance1, int splitterDistance2) {
            SplitterDistance1 = splitterDistance1;
            SplitterDistance2 = splitterDistance2;
        }

        public int SplitterDistance1 { get; }
        public int SplitterDistance2 { get; }

        public override string ToString() {
            return $"(Distance1: {SplitterDistance1}, Distance2: {SplitterDistance2})";
        }
    }
}
