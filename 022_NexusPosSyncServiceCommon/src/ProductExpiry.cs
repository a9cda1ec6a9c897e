/*
 * Holds one expiry rule for a product: a fresh flag, a package code and an integer offset, all
 * freely settable. Clone copies the three values into a new instance, so two products need not
 * share one rule object.
 */
namespace NexusPosSyncServiceCommon
{
    public class ProductExpiry
    {
        #region Properties

        private bool _Fresh;

        public bool Fresh
        {
            get { return _Fresh; }
            set { _Fresh = value; }
        }

        private string _PackageCode;

        public string PackageCode
        {
            get { return _PackageCode; }
            set { _PackageCode = value; }
        }

        private int _Offset;

        public int Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        #endregion

        #region Constructors

        public ProductExpiry()
        {
        }

        public ProductExpiry(bool blnFresh, string strPackageCode, int intOffset)
        {
            Fresh = blnFresh;
            PackageCode = strPackageCode;
            Offset = intOffset;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the values rather than the instance, which lets PopulateEmptyExpiries give each
        /// product its own independent rule.
        /// </summary>
        public ProductExpiry Clone() => new ProductExpiry(Fresh, PackageCode, Offset);

        #endregion
    }
}
