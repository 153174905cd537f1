/*
 * Blocks bundle items from processing. A null model yields an empty ValidationResult, a bundle
 * yields one carrying the bundle message, and any other item yields null.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Interfaces;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Validators
{
    public class ItemValidator : IVelnovioMobileValidator
    {
        private readonly ItemInfoModel _itemInfoModel;

        public ItemValidator(ItemInfoModel itemInfo)
        {
            _itemInfoModel = itemInfo;
        }

        public ValidationResult Validate()
        {
            if (_itemInfoModel == null) return new ValidationResult();

            if (_itemInfoModel.Type == ItemTypeEnum.Bundle)
                return new ValidationResult(VelnovioMobileResource.Validation_ItemBundleNotForProcess);

            return null;
        }
    }
}
