/*
 * Names nine table columns, valued 0 to 8 in declared order.
 */
namespace DorbeVan
{
    public enum eReceiverTableCols
    {
	Name,
	AircraftAddress,
	ModeSData,
	ReceivedTime,
	Size,
	Type,
	MaskID,
	MessageID,
	Source
    }
}
