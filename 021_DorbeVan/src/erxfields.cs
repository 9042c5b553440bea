/*
 * Lists fifteen field attributes, 0 to 14, sharing effields' first twelve values.
 */
namespace DorbeVan
{
    public enum erxfields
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
	IncludeInvalid,
	ValueInvalid,
	CodingID
    }
}
