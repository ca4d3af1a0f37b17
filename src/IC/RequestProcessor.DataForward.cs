/*
 * Adds the columns that data forwarding needs to the NXR table of the local SQL Server Compact
 * database, and declares the callback type and shared serializer used with CmsMsg. The upgrade
 * works in three guarded groups, and each group is skipped when its probe column already exists.
 * Calling it on an already upgraded database therefore runs no ALTER statements. All statements
 * run in order on m_sqlConn, and any exception is logged rather than thrown.
 */
using System;
using System.Data.SqlServerCe;
using System.Net.Sockets;

//Add Namespaces
using GarraRex;
using GarraRex.Objects;

using System.Xml.Xsl;
using System.Xml.Serialization;
using GarraRex.DebugTools;
using FenriNia;

using System.Security.Cryptography;
using System.Windows.Forms;

using System.Security;
using System.Security.Policy;
using System.Security.Permissions;


namespace IC
{
	public partial class RequestProcessor
	{
		public delegate void DataSetReceivedEvent(object sender, byte[] data, string filePath, string fileName);

        /// <summary>
        /// One static serializer for the CmsMsg type is built once and shared by every
        /// RequestProcessor, because building an XmlSerializer is costly.
        /// </summary>
        private static XmlSerializer m_xmlSerializerInRequestProcessor = new XmlSerializer((new CmsMsg()).GetType());


        /// <summary>
        /// m_sqlConn must be open before this runs. An exception stops every statement after it,
        /// including those in later groups. The next call checks each probe column again.
        /// </summary>
        private void UpdateToSupportDataForward()
        {
            try
            {
                // securityMode is the probe for this group; Username is checked on its own since a
                // failed earlier run may have added it without securityMode.
                if (CheckIsColumnExistInTable("NXR", "securityMode") == false)
                {
                    SqlCeCommand cmd;
                    string str;

                    // Each added column is NOT NULL with a default, which lets the ALTER succeed
                    // on a table that already holds rows; those rows take the default value.
                    str = "ALTER TABLE NXR";
                    str += @" ADD Username Nvarchar(50) Not NULL default ''";
                    if (CheckIsColumnExistInTable("NXR", "Username") == false)
                    {
                        cmd = new SqlCeCommand(str, this.m_sqlConn);
                        cmd.ExecuteNonQuery();
                    }

                    str = "ALTER TABLE NXR";
                    str += @" ADD securityMode int Not NULL default '0'";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD supportLiveStream int Not NULL default '0'";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();
                }

                // This group adds a single column, so that column serves as its own probe.
                if (CheckIsColumnExistInTable("NXR", "LastUpdateTime") == false)
                {
                    SqlCeCommand cmd;

                    // The default is NXR.DEFAULT_MIN_VALUE, formatted with this processor's
                    // m_formatStr and m_cultureInfo and spliced into the SQL as a quoted literal.
                    // That format must therefore produce text that SQL Server Compact parses as a
                    // datetime.
                    string defaultTime = GarraRex.Objects.NXR.DEFAULT_MIN_VALUE.ToString(this.m_formatStr, this.m_cultureInfo);
                    string str = "ALTER TABLE NXR";
                    str += @" ADD LastUpdateTime datetime Not NULL default '" + defaultTime + "'";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();
                    
                }

                
                // Address1 stands probe for this group; Ref_Code is added before it, so a failure
                // after Ref_Code leaves a table that this check will try to alter again, and
                // Ref_Code is therefore checked on its own.
                if (CheckIsColumnExistInTable("NXR", "Address1") == false)
                {
                    SqlCeCommand cmd;
                    string str;
                    
                    str = "ALTER TABLE NXR";
                    str += @" ADD Ref_Code [Nvarchar](16) Not NULL default ''";
                    if (CheckIsColumnExistInTable("NXR", "Ref_Code") == false)
                    {
                        cmd = new SqlCeCommand(str, this.m_sqlConn);
                        cmd.ExecuteNonQuery();
                    }

                    str = "ALTER TABLE NXR";
                    str += @" ADD Address1 [Nvarchar](200) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD Address2 [Nvarchar](200) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD Address3 [Nvarchar](200) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    // Model and Serial_Num allow at most 10 characters, Ref_Code and Reg_Code 16,
                    // and the address and remarks columns 200. Values written to these columns
                    // must fit those limits.
                    str = "ALTER TABLE NXR";
                    str += @" ADD Model [Nvarchar](10) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD Serial_Num [Nvarchar](10) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD Remarks [Nvarchar](200) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();

                    str = "ALTER TABLE NXR";
                    str += @" ADD Reg_Code [Nvarchar](16) Not NULL default ''";
                    cmd = new SqlCeCommand(str, this.m_sqlConn);
                    cmd.ExecuteNonQuery();
                }                

            }
            catch (System.Exception e)
            {
                // Because the exception is only logged, a failed upgrade does not stop the caller.
                // Code that later reads the new columns may then find a table without them.
                DebugLog.WriteExceptionLine(this, e);
            }
        }


	}
}
