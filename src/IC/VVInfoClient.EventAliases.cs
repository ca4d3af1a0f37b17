/*
 * Exposes two public events whose add and remove accessors pass each handler straight through to
 * another event member, so subscribing under either name reaches the same handlers.
 */
namespace IC
{
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Net.Sockets;
	using System.IO.Compression;
	using System.Net.Cache;

	public partial class VVInfoClient
	{
		public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany { add { OnContactPersonReceivedWithCompanyEvent += value; } remove { OnContactPersonReceivedWithCompanyEvent -= value; } }
		/// <summary>
		/// The public name drops "Info", but handlers added here land on OnGroupInfoReceivedEvent.
		/// </summary>
		public event GroupInfoReceivedEvent OnGroupReceivedEvent { add { OnGroupInfoReceivedEvent += value; } remove { OnGroupInfoReceivedEvent -= value; } }


	}
}
