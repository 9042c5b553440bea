// The call the DME receiver posts to the form's thread to reload its power tables when the measured frequency changes.
namespace PelsaDex
{
    public delegate void ChangeReceiverDataTable();
}
