/*
 * Holds a size count together with a SizeUnit; ToBytes scales it through the KB to TB extensions,
 * and a bare ulong converts implicitly as bytes.
 */
namespace DorbeVex.Common {
    public struct FileSize {
        readonly SizeUnit unit;
        readonly ulong size;

        public FileSize(ulong size) : this(size, SizeUnit.Bytes) {
        }

        public FileSize(ulong size, SizeUnit unit) {
            this.size = size;
            this.unit = unit;
        }

        public ulong Size { get { return size; } }

        public SizeUnit Unit { get { return unit; } }

        /// <summary>
        /// For example, 3 Mb gives 3 × 1024 × 1024 = 3145728; an undefined unit value falls through
        /// and returns the raw count.
        /// </summary>
        public ulong ToBytes() {
            switch (unit) {
                case SizeUnit.Bytes:
                    // Skip double calculation errors
                    return size;
                case SizeUnit.Kb:
                    return size.KB();
                case SizeUnit.Mb:
                    return size.MB();
                case SizeUnit.Gb:
                    return size.GB();
                case SizeUnit.Tb:
                    return size.TB();
            }
            return size;
        }

        /// <summary>
        /// Treats the number as bytes, so assigning 2048 means 2048 Bytes, not 2048 of any other
        /// unit.
        /// </summary>
        public static implicit operator FileSize(ulong fileSize) {
            return new FileSize(fileSize);
        }

        public override string ToString() {
            return string.Format("{0} {1}", size, unit);
        }
    }
}
