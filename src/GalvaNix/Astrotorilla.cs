using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using System.Resources;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Per-connection receive state; only the first 1024 bytes of each read are used.
    /// </summary>
    public class StateObject {
        public Socket workSocket = null;
        public const int BufferSize = 1024;
        public byte[] buffer = new byte[BufferSize];
        public StringBuilder sb = new StringBuilder();
    }

    public class Astrotortilla
    {
         /// <summary>
         /// Lets the accept loop wait until the current connection has been accepted before it
         /// issues the next BeginAccept.
         /// </summary>
         public static ManualResetEvent allDone = new ManualResetEvent(false);
         static Thread ListenerThread;
         static Boolean running=false;
         /// <summary>
         /// Holds only the most recent client; sendFilename writes to this socket.
         /// </summary>
         static Socket handler;
         static AstroToolsForm garradorForm;
        public Astrotortilla() {
        }

        public static void startAstrotortilla(AstroToolsForm f) {
            
            garradorForm = f;
            running = true;
            ListenerThread = new Thread(new ThreadStart(ATStartListening));
            ListenerThread.Priority = ThreadPriority.Normal;
            //Spin up the thread
            ListenerThread.Start(); 
        }

        /// <summary>
        /// Setting the event wakes the listener thread so that it can see running is now false.
        /// </summary>
        public static void stopAstrotortilla() {
            try
            {
                running = false;
                allDone.Set();
                ListenerThread.Abort();
            }
            catch (Exception) { }
        }

        public static void ATStartListening() {
            // Listens on loopback only, so only local processes such as the plate solver can
            // connect.
            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"),21701);
            Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try {
                listener.Bind(localEndPoint);
                listener.Listen(100);
                while (running) {
                    allDone.Reset();
                    listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
                    allDone.WaitOne();
                }

            }
            catch (ThreadAbortException) {
                // stopAstrotortilla ends the listener this way when the window closes.
            }
            catch (Exception e) {

                System.Windows.Forms.MessageBox.Show("Cannot start Astrotortilla Server: " + e.Message);
            }
            finally {
                listener.Close();
            }
        }

        /// <summary>
        /// The event is set first so the listener can accept the next client while this one is
        /// being set up.
        /// </summary>
        public static void AcceptCallback(IAsyncResult ar) {
            // Signal the main thread to continue.
            allDone.Set();

            // Get the socket that handles the client request.
            Socket listener = (Socket)ar.AsyncState;
            try {
                handler = listener.EndAccept(ar);
            }
            catch (ObjectDisposedException) {
                return;
            }

            // Create the state object.
            StateObject state = new StateObject();
            state.workSocket = handler;
            handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
            //Ready
            Send(handler, "IDL");  // Server is ready
        }

        public static void ReadCallback(IAsyncResult ar) {
            try {
                string content = string.Empty;
                Boolean takePicture = false;

                // Retrieve the state object and the handler socket from the async state object.
                StateObject state = (StateObject)ar.AsyncState;
                Socket handler = state.workSocket;

                // Read data from the client socket. 
                int bytesRead = handler.EndReceive(ar);

                if (bytesRead > 0) {
                    // Only the first byte is read as the command letter: S for status, C for
                    // capture, G for the file name.
                    content = Encoding.ASCII.GetString(state.buffer, 0, 1);
                    // The only relevant data send from the client is status
                    switch (content) {
                        case "S":
                            switch (garradorForm.StatusAstroTools) {
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected:
                                    Send(handler, "NCC");  //Not connected
                                    break;
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Connected:
                                    // Accepted when ModeValue is 4 or TvValue is 12; otherwise the
                                    // client is told to switch to bulb mode.
                                    if (garradorForm.ModeValue == 4 || garradorForm.TvValue == 12) //AST is running the connect command, which sets the best values. Timer can be used.
                                        Send(handler, "IDL");  // Connected to AST
                                    else
                                        Send(handler, "E02");  // AST has to be set "Bulb (single frame)" mode
                                    break;
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SIS:
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SEQ:
                                    // While an exposure is running, status requests return "CAP".
                                    Send(handler, "CAP");  //IDL is already sent, still capturing the last one
                                    break;
                            }
                            break;
                        case "C":
                            switch (garradorForm.StatusAstroTools) {
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected:
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SIS:
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SEQ:
                                    Send(handler, "E02");  //AST has to be set "Bulb (single frame)" mode
                                    break;
                                case AJTDefinitions.AJTDefs.AstroToolsStatus.Connected:
                                    try
                                    {
                                        // The exposure value is taken to start at the third byte,
                                        // after the command letter and one separator byte. Leading
                                        // zeros are stripped, so "C 0030" yields "30".
                                        String bulb = Encoding.ASCII.GetString(state.buffer, 2, bytesRead - 2);
                                        bulb = bulb.TrimStart('0');
                                        garradorForm.setBulbValue(bulb);
                                        if (garradorForm.ModeValue == 4 || garradorForm.TvValue == 12) //AST is running the connect command, which sets the best values. Timer can be used.
                                        {
                                            if (garradorForm.check_Folder()) {
                                                Send(handler, "ROK"); //OK. We are ready to take the picture
                                                takePicture = true;
                                            }
                                            else
                                                Send(handler, "GARRADOR: set Single Shot folder");  //No single shot folder set
                                        }
                                        else
                                            Send(handler, "GARRADOR: set bulb mode");  //AST is not in bulb mode
                                    }
                                    catch (Exception) {
                                        // Any error while reading or setting the exposure value is
                                        // reported as "E01".
                                        Send(handler, "E01");  //No bulb value neither disconnect    
                                    }
                                    // The capture starts only after "ROK" has been sent, so the
                                    // client gets its reply before the exposure begins.
                                    if (takePicture)
                                        garradorForm.getPicture();
                                    break;
                            }
                            break;
                        case "G":
                            if (garradorForm.StatusAstroTools == AJTDefinitions.AJTDefs.AstroToolsStatus.Connected && garradorForm.getFilename() != string.Empty)
                                Send(handler, garradorForm.getFilename());  //File path
                            else
                                Send(handler, "");  //Not Ready
                            break;
                    }
                    // Re-arming the receive keeps the connection reading. A zero-byte read means
                    // the client closed the connection, so no new receive is posted.
                    handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                }
            }
            catch (Exception) { }
        }

        public void sendFilename(String name) {
            Send(handler, name);
        }

        /// <summary>
        /// Sends are asynchronous and carry no terminator; the client has to split the responses
        /// itself.
        /// </summary>
        private static void Send(Socket handler, String data) {
            // Convert the string data to byte data using ASCII encoding.
            byte[] byteData = Encoding.ASCII.GetBytes(data);

            // Begin sending the data to the remote device.
            handler.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), handler);
        }

        private static void SendCallback(IAsyncResult ar) {
            try {
                // Retrieve the socket from the state object.
                Socket handler = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = handler.EndSend(ar);
            }
            catch (Exception) {

            }
        }
    }
}
