/*
 * Holds one tip with its id, type, title, text and last-modified date string, all fixed at
 * construction. The constructor rejects a missing id and computes TipHash from the finished
 * instance, so every property is assigned before the hash is taken.
 */
namespace JalbeRia {
    public class MasteryMinuteTip {
        public MasteryMinuteTip(string id,
                                MasteryMinuteTipType type,
                                string title,
                                string text,
                                string lastModifiedDate) {
            // An empty id also throws ArgumentNullException, not ArgumentException.
            if(string.IsNullOrEmpty(id)) {
                throw new ArgumentNullException(nameof(id));
            }

            this.Id = id;
            this.Type = type;
            this.Title = title;
            this.Text = text;
            this.LastModificationDate = lastModifiedDate;
            this._tipHash = MasteryMinuteTipHelpers.ComputeTipHash(this);
        }

        public string Id { get; }
        public MasteryMinuteTipType Type { get; }
        public string Text { get; }
        public string Title { get; }
        public string LastModificationDate { get; }
        /// <summary>
        /// Returns null for an empty date or one the GMT parser rejects with FormatException, and
        /// any other exception from the parser propagates.
        /// </summary>
        public DateTime? LastModificationDateAsDateTime {
            get {
                if(string.IsNullOrEmpty(this.LastModificationDate)) {
                    return null;
                }
                try {
                    return MasteryMinuteTipHelpers.ParseGmtDateString(this.LastModificationDate);
                } catch(FormatException) {
                    return null;
                }
            }
        }

        private string _tipHash;
        public string TipHash { get => _tipHash; }
    }

}
