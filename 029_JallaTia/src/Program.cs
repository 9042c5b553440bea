/*
 * Switches the local SQL Express instance to mixed authentication and makes sa an enabled SQL
 * login with a password from app settings. It then restarts the instance's Windows service so the
 * login mode change takes effect. Both steps find the instance through ServerName.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Wmi;

using System.Data.OleDb;

namespace JallaTia
{
    class Program
    {
        /// <summary>
        /// For a machine named PC1 this gives "PC1\SQLEXPRESS".
        /// </summary>
        static string ServerName = Environment.MachineName + "\\SQLEXPRESS";
        static void Main(string[] args)
        {
            AlterAuthenticationMode();
            RestartSQLServerService("MSSQL$SQLEXPRESS");
        }
        static void AlterAuthenticationMode()
        {
            try{
            Server srv = new Server(ServerName);
            // Integrated Windows security against master, so no SQL login is needed to make these
            // changes.
            srv.ConnectionContext.ConnectionString = getConnectionString("master");
            srv.ConnectionContext.Connect();
            srv.Settings.LoginMode = ServerLoginMode.Mixed;
            Login login = srv.Logins["sa"];
            login.LoginType = LoginType.SqlLogin;
            login.PasswordExpirationEnabled = false;
            login.PasswordPolicyEnforced = false;
            login.Enable();
            // Any exception in this block is caught and discarded, so Main still goes on to the
            // restart.
            login.ChangePassword(ConfigurationManager.AppSettings["SaPassword"]);
            srv.Alter();
		}
		catch(Exception ex)
		{
		}
        }
         static string getConnectionString(string DatabaseName)
        {
            // For "master" this yields "Data Source = PC1\SQLEXPRESS;Initial Catalog =
            // master;Trusted_Connection=True;".
            return "Data Source = "+ServerName +";Initial Catalog = "+DatabaseName +";Trusted_Connection=True;";
        }
        static private void RestartSQLServerService(string ServiceName)
        {
            //http://www.mssqltips.com/sqlservertutorial/3026/start-stop-and-restart-sql-server-services-with-powershell/
            //https://msdn.microsoft.com/en-us/library/ms228971%28v=vs.90%29.aspx

            ManagedComputer mc = new ManagedComputer();

            // Get the objects related to the instance
          Service sqlService = mc.Services[ServiceName]; 

            // The browser service is set to start automatically
            if(ServiceName =="SQLBrowser")
            {
                // Main passes the instance service name, so this branch is skipped there.
                sqlService.StartMode = Microsoft.SqlServer.Management.Smo.Wmi.ServiceStartMode.Auto;
                sqlService.Alter();
            }
        
            try
            {
            if (sqlService.ServiceState == ServiceState.Running)
            {
                sqlService.Stop();
                // Refreshes the WMI state over and over until it reads Stopped.
                while (sqlService.ServiceState != ServiceState.Stopped)
                {
                    sqlService.Refresh();
                }
                // Starting is attempted only after the state reads as Stopped.
                sqlService.Start();
                // Ends as soon as the state is anything other than Stopped, such as start pending.
                while (sqlService.ServiceState ==  ServiceState.Stopped)
                {
                    sqlService.Refresh();
                }
            } 
            else
            {
                sqlService.Start();
                while (sqlService.ServiceState == ServiceState.Stopped)
                {
                    sqlService.Refresh();
                }
            }
        }
            catch (Exception ex)
            {
                // Rethrows, so service errors reach Main and end the program.
                throw;
            }
        }
    }
}
