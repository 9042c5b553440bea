// Columns of the container's mask field tables (TPGEContainer.GetMaskIDFieldsCollection, as effields) under the names the front end's field pages use.
namespace DorbeVan
{
    /// <summary>
    /// Column 15 (IncludeInvalid) says whether a field is relative and column 16 (ValueInvalid)
    /// carries its relative value. eDInitialValue, which no column of the table names, takes the
    /// next one.
    /// </summary>
    public enum FieldsCollection
    {
        eTitle = 1,
        eDefaultValue = 2,
        eUnit = 3,
        eFieldIDFrom = 4,
        eFieldIDTo = 5,
        eFormat = 6,
        eLSB = 7,
        eNote = 8,
        eItemName = 9,
        eItemValue = 10,
        ePrecision = 11,
        eCodingID = 12,
        eEditable = 13,
        eVisible = 14,
        eRelativeOption = 15,
        eRelativeBool = 16,
        eDInitialValue = 17
    }
}
