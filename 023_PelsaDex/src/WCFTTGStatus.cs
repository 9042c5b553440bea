// The status log service's contract the front end calls (its log status and errors written to the service's CSV files), as WriteLogStatus/WriteLogErrors use it.
using System.ServiceModel;

namespace WCFTTGStatus
{
    [ServiceContract]
    public interface IServiceData
    {
        /// <summary>Whether the service's log file already holds rows.</summary>
        [OperationContract]
        bool HasTransactions(string filename);

        /// <summary>Appends a row to the service's log file.</summary>
        [OperationContract]
        void SaveDataToLogFile(string filename, string data);
    }
}
