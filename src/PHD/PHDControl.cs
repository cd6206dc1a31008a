using System;
using System.Net.Sockets;
using System.Net;
using System.Timers;

namespace PHD
{
    /// <summary>
    /// Drives the PHD guiding socket server on localhost port 4300 and mirrors the connection state
    /// on the caller's label, checkbox and button.
    /// </summary>
    class PHDcontrol
    {
		protected SocketAsyncEventArgs mSocketEventArgs;
		protected Socket m_socPHD = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
		private IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 4300);
		private GalvaNix.AJTLabel label;
		private GalvaNix.AJTCheckbox chkbx;
		private GalvaNix.AJTButton button;
		private System.Threading.SynchronizationContext uiContext;

		/// <summary>
		/// Returns true only when the connection completes synchronously; an asynchronous connect
		/// returns false and reports its result later through ProcessConnect.
		/// </summary>
		public bool phdConnect( GalvaNix.AJTLabel lb, GalvaNix.AJTCheckbox chk, GalvaNix.AJTButton bt)
		{
			// Nom et référence des controles appelants
			label = lb;
			chkbx = chk;
			button = bt;
			uiContext = System.Threading.SynchronizationContext.Current;

			// The remote end point is the listener we had set up earlier.
			mSocketEventArgs = new SocketAsyncEventArgs();

			// Tell the socket event args which method to use as callback.
			mSocketEventArgs.Completed += new EventHandler<SocketAsyncEventArgs>(OperationComplete);
			// A fresh SocketAsyncEventArgs on each call means only its Completed handler fires;
			// the instance is also reused by the disconnect in phdDither.
			mSocketEventArgs.RemoteEndPoint = remoteEP;

			try
			{
				// Try and connect to the remote listener on this socket.
				if (m_socPHD.Connected == false)
					if (m_socPHD.ConnectAsync(mSocketEventArgs) == false)
					{
						// Sync completed.
						if (mSocketEventArgs.SocketError != SocketError.Success && mSocketEventArgs.SocketError != SocketError.IsConnected)
						{
							System.Windows.Forms.MessageBox.Show("Cannot connect to PHD: " + mSocketEventArgs.SocketError);
								return false;
						}
						// synchronous connection established
						label.Text = "PHD: connected";
						button.Enabled = true;
						return true;
					}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return false;
		}



		public void phdDisconnect()
		{
			try
			{
				if (m_socPHD.Connected)
				{
					label.Text = "PHD: not connected";
					button.Enabled = false;
					m_socPHD.Shutdown(SocketShutdown.Both);
				}
			}
			catch (Exception ex)
			{

			}
			finally
			{
				// A socket once connected or refused cannot connect again: the next phdConnect
				// takes a new one.
				m_socPHD.Close();
				m_socPHD = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
			}
		}

		/// <summary>
		/// Sends three one-byte commands in this order: 0x01, then 0x03, then 0x02, which per the
		/// description are pause, move and resume. On any send failure the socket is shut down and
		/// disconnected asynchronously.
		/// </summary>
		public void phdDither()
		{
			byte[] aBuffer = new byte[1];
			try
			{
				if (m_socPHD.Connected)
				{
					// https://github.com/OpenPHDGuiding/phd2/wiki/EventMonitoring
					// https://openphdguiding.org/man/labels/22190631/Using_the_PHD_socket_server
					aBuffer[0] = 0x01;
					m_socPHD.Send(aBuffer);

					aBuffer[0] = 0x03;
					m_socPHD.Send(aBuffer);

					aBuffer[0] = 0x02;
					m_socPHD.Send(aBuffer);
				
				}
			}
			catch
			{
				m_socPHD.Shutdown(SocketShutdown.Both);
				mSocketEventArgs.DisconnectReuseSocket = true;
				m_socPHD.DisconnectAsync(mSocketEventArgs);
			}
		}


		public bool phdConnected()
		{ return m_socPHD.Connected; }


		/// <summary>
		/// Dispatches the socket completion notifications to the connect and disconnect handlers.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OperationComplete(object sender, SocketAsyncEventArgs e)
		{
			// Completions other than connect and disconnect are ignored.
			switch (e.LastOperation)
			{
				case SocketAsyncOperation.Connect:
					RunOnUi(() => ProcessConnect(e)); break;
				case SocketAsyncOperation.Disconnect:
					RunOnUi(() => ProcessDisconnect(e)); break;
			}
		}

		private void RunOnUi(Action action)
		{
			if (uiContext != null)
				uiContext.Send(state => action(), null);
			else
				action();
		}

		/// <summary>
		/// On failure the checkbox is cleared so the form does not show PHD as enabled.
		/// </summary>
		protected void ProcessConnect(SocketAsyncEventArgs e)
		{
			if (e.SocketError == SocketError.Success)
			{
				label.Text = "PHD: connected";
				button.Enabled = true;
			}
			else
			{
				label.Text = "PHD: not connected";
				chkbx.Checked = false;
				System.Windows.Forms.MessageBox.Show("Cannot connect to PHD. Server enabled ?");
			}
		}

		protected void ProcessDisconnect(SocketAsyncEventArgs e)
		{
			if (e.SocketError == SocketError.Success)
			{
				label.Text = "PHD: not connected";
				button.Enabled = false;
			}
			else
			{
				label.Text = "PHD: not connected";
				System.Windows.Forms.MessageBox.Show("Warning: Cannot disconnect from PHD.");
			}
		}

    }
}
