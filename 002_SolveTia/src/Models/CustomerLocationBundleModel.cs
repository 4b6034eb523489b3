/*
 * Groups a customer model with its credit rating, dispatch priority, terms, labor rate and tax
 * code models so they can be passed and bound as one object. Each property holds a reference to a
 * separate model and raises a change notification only when that reference is replaced. Changes
 * made inside a held model notify on that model, not on the bundle. Nothing here validates the
 * members or requires any of them to be set.
 */
using SolveTia.Exceptions;
using System.Xml.Serialization;

namespace SolveTia.Models
{
    public class CustomerLocationBundleModel : BaseModel
    {
        private CustomerModel _customer;
        public CustomerModel Customer
        {
            get { return _customer; }
            set 
            {
                _customer = value;
                NotifyPropertyChanged("Customer");
            }
        }

        private CreditRatingModel _CreditRating;
        public CreditRatingModel CreditRating
        {
            get { return _CreditRating; }
            set
            {
                _CreditRating = value;
                NotifyPropertyChanged("CreditRating");
            }
        }

        private DispatchPriorityModel _Priority;
        public DispatchPriorityModel Priority
        {
            get { return _Priority; }
            set
            {
                _Priority = value;
                NotifyPropertyChanged("Priority");
            }
        }

        private TermsModel _Terms;
        public TermsModel Terms
        {
            get { return _Terms; }
            set
            {
                _Terms = value;
                NotifyPropertyChanged("Terms");
            }
        }

        private CustomerLocationLaborRateModel _laborRate;
        public CustomerLocationLaborRateModel LaborRate
        {
            get { return _laborRate; }
            set
            {
                _laborRate = value;
                NotifyPropertyChanged("LaborRate");
            }
        }

        private TaxCodeModel _taxCode;
        public TaxCodeModel TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                NotifyPropertyChanged("TaxCode");
            }
        }
    }
}
