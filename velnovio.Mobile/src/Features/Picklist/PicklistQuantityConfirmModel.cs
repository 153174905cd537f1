/*
 * Result the quantity confirmation page returns when popped: true on continue, false on close.
 */
namespace velnovio.Mobile.Features.Picklist 
{
    public class PicklistQuantityConfirmModel
    {
        public PicklistQuantityConfirmModel(bool quantityConfirmed)
        {
            QuantityConfirmed = quantityConfirmed;
        }

        public bool QuantityConfirmed { get; private set;  }
    }
}
