/*
 * Holds picklist routes under api/v0.2/picklist. They cover box ranges, sequences and profiles,
 * creation from a profile, parameters or a sequence, progress, detail, boxes, printing, emptiness
 * checks, quantities, barcodes, logs and validity. Many segments exist as a bare name plus a ById
 * form that carries an int id of at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Picklist
        {
            public const string Prefix = "api/v0.2/picklist";
            public const string CheckBoxRange = "checkboxrange";
            public const string ChangeBoxRange = "changeboxrange";
            public const string ChangeBoxRangeById = "{picklistId:int:min(1)}/changeboxrange";
            public const string PicklistSequenceApi = "sequence";
            public const string PicklistSequenceById = "sequence/{id:int:min(1)}";
            public const string PicklistSequenceStatusApi = "sequence/status";
            public const string PicklistSequenceProfilesApi = "sequence/{id:int:min(1)}/profiles";
            public const string PicklistProfileApi = "profile";
            public const string PicklistProfileById = "profile/{id:int:min(1)}";
            /// <summary>
            /// Duplication takes the source profile id after profile/duplicate/, for example
            /// profile/duplicate/3.
            /// </summary>
            public const string DuplicatePicklistProfile = "profile/duplicate/{id:int:min(1)}";
            public const string PicklistCreateFromProfileApi = "createfromprofile";
            public const string PicklistCreateFromParametersApi = "createfromparameters";
            public const string PicklistCreateFromSequenceApi = "createfromsequence";
            public const string PicklistCreateFromSequenceById = "{id:int:min(1)}/createfromsequence";
            public const string PicklistCreateMultipleFromParametersApi = "createmultiplefromparameters";
            public const string PicklistSequenceDayApi = "sequence/day";
            public const string PicklistPickingProgressApi = "pickingProgress";
            /// <summary>
            /// The ~/ start keeps this template from being joined to the controller prefix. It
            /// therefore resolves to api/v0.2/picklists, plural, rather than to a path under
            /// api/v0.2/picklist.
            /// </summary>
            public const string PicklistsPagedApi = "~/api/v0.2/picklists";
            public const string PicklistDetailApi = "detail";
            public const string PicklistDetailApiById = "detail/{id:int:min(1)}";
            public const string Boxes = "boxes";
            public const string BoxesById = "{id:int:min(1)}/boxes";
            public const string Box = "box";
            public const string PicklistPrintApi = "print";
            public const string CheckIsEmptyPicklist = "isempty";
            public const string CheckIsEmptyPicklistById = "isempty/{picklistId:int:min(1)}";
            public const string GetQuantity = "{id:int:min(1)}/quantity";
            /// <summary>
            /// The third segment is a bool here and an int in GetQuantityInTransportBin:
            /// 7/quantity/true binds onlyInTransportBins, while 7/quantity/3 binds transportBinId.
            /// </summary>
            public const string GetQuantityOfTransportBinItems = "{id:int:min(1)}/quantity/{onlyInTransportBins:bool}";
            /// <summary>
            /// transportBinId has no minimum, so 0 and negative values also match.
            /// </summary>
            public const string GetQuantityInTransportBin = "{id:int:min(1)}/quantity/{transportBinId:int}";
            public const string Barcode = "barcode";
            public const string BarcodeById = "barcode/{picklistId:int:min(1)}";
            public const string Id = "{id:int:min(1)}";
            public const string LogById = "{id:int:min(1)}/showlog";
            /// <summary>
            /// picklistId has no constraint and transportBinId is optional, so both
            /// checkpicklistisvalid/5 and checkpicklistisvalid/5/2 match.
            /// </summary>
            public const string CheckIfValid = "checkpicklistisvalid/{picklistId}/{transportBinId?}";
            public const string PicklistId = "{picklistId:int:min(1)}";
        }
    }
}
