/*
 * View-model for a file size check where warning and error sizes are entered as a value plus a
 * unit, while the shared FileSizeCheckInput stores plain byte counts. ToRmmEntity converts each
 * pair to bytes through ToByte, and FromRmmEntity splits bytes back into the largest exact unit
 * through ToUnit. Changing CheckMode clears Path, so FromRmmEntity has to set the mode before the
 * path.
 */
using RMM.Checks.Shared.Entities.FileSizeCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonFileSizeCheckInput : MonCheckInputBase
    {
        private FileSizeCheckMode _checkMode;
        private FileSizeUnit _errorUnit;
        private long _errorValue;
        private string _path;
        private FileSizeUnit _warningUnit;
        private long _warningValue;

        public MonFileSizeCheckInput()
        {
            // Defaults for a new check: warn at 1 GB, error at 2 GB; the entity constructor
            // overwrites them.
            WarningValue = 1;
            WarningUnit = FileSizeUnit.GB;
            ErrorValue = 2;
            ErrorUnit = FileSizeUnit.GB;
        }

        public MonFileSizeCheckInput(FileSizeCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public FileSizeCheckMode CheckMode
        {
            get => _checkMode;
            set {
                // Path is cleared only on a real mode change, before the new mode is stored;
                // reassigning the same mode keeps the path.
                if (value != _checkMode)
                    Path = string.Empty;

                Set(ref _checkMode, value);
            }
        }

        public string Path
        {
            get => _path;
            set => Set(ref _path, value);
        }

        public long WarningValue
        {
            get => _warningValue;
            set => Set(ref _warningValue, value);
        }

        public FileSizeUnit WarningUnit
        {
            get => _warningUnit;
            set => Set(ref _warningUnit, value);
        }

        public long ErrorValue
        {
            get => _errorValue;
            set => Set(ref _errorValue, value);
        }

        public FileSizeUnit ErrorUnit
        {
            get => _errorUnit;
            set => Set(ref _errorUnit, value);
        }

        public override object ToRmmEntity()
        {
            var input = new FileSizeCheckInput {
                CheckMode = CheckMode,
                Path = Path,
                BytesWarning = ToByte(WarningValue, WarningUnit),
                BytesError = ToByte(ErrorValue, ErrorUnit)
            };

            return input;
        }

        public override void FromRmmEntity(object checkInput)
        {
            var input = (FileSizeCheckInput)checkInput;

            // Order matters: if Path were set first, a differing CheckMode would wipe it.
            CheckMode = input.CheckMode;
            Path = input.Path;

            var (warningValue, warningUnit) = ToUnit(input.BytesWarning);
            WarningUnit = warningUnit;
            WarningValue = warningValue;

            var (errorValue, errorUnit) = ToUnit(input.BytesError);
            ErrorUnit = errorUnit;
            ErrorValue = errorValue;
        }

        /// <summary>
        /// Multiplies by 1024 once per step of the unit's integer value. For example, value 2 with
        /// a unit whose value is 3 gives 2 × 1024³ = 2147483648.
        /// </summary>
        public static long ToByte(long value, FileSizeUnit unit)
        {
            var runs = (int)unit;
            while (runs-- > 0)
                value *= 1024;

            return value;
        }

        /// <summary>
        /// Always divides at least once, then keeps dividing while the quotient is still a multiple
        /// of 1024, stopping after four divisions. For example, 3221225472 gives 3145728, then
        /// 3072, then 3, which is not divisible, so the result is (3, unit 3). Integer division
        /// drops remainders: 1500 bytes becomes (1, unit 1), and 0 runs all four steps to (0, unit
        /// 4).
        /// </summary>
        private static (long value, FileSizeUnit unit) ToUnit(long bytes)
        {
            var count = 0;

            do
            {
                bytes /= 1024;
                count += 1;
            } while (count != 4 && bytes % 1024 == 0);

            return (bytes, (FileSizeUnit)count);
        }
    }
}
