/*
 * Names four number formats, 0 to 3; a default nformat is fdecimal.
 */
namespace DorbeVan
{
    public enum nformat
    {
	fdecimal,
	fbinary,
	fhex,
	foctal
    }
}
