/*
 * Three states numbered 0 to 2; NotConnected is 0 and the default value.
 */
namespace TPGEUtilities
{
    public enum eTGConnectionStatus
    {
        NotConnected, Connected, ConnectedAndReceving
    }
}
