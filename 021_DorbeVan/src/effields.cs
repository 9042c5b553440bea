/*
 * Lists eighteen field attributes, 0 to 17; CodingID is 12 here but 14 in erxfields.
 */
namespace DorbeVan
{
    public enum effields
    {
	FieldID,
	FieldName,
	Value,
	Unit,
	StartBit,
	MaxBits,
	Format,
	LSB,
	Note,
	Low,
	High,
	Precision,
	CodingID,
	Editable,
	Visible,
	IncludeInvalid,
	ValueInvalid,
	EditableStatic
    }
}
