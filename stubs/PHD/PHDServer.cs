// Stand-in for PHD Guiding, the guiding program that GalvaNix dithers through. The real PHD
// commands the mount; this one only keeps the guiding state. It listens where PHD's socket
// server listens (127.0.0.1:4300), takes the single-byte commands of PHD/PHDCommandsEnum.cs,
// answers each with one byte as PHD does, and prints every command it takes on standard output.
// Start: mono PHDServer.exe [port]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PHD;

namespace PHDServer
{
    class Program
    {
        static string state = "guiding";
        static readonly object stateLock = new object();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4300;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("PHD stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            Console.WriteLine("client connected");
            using (NetworkStream stream = client.GetStream())
            {
                int command;
                try
                {
                    while ((command = stream.ReadByte()) >= 0)
                    {
                        byte answer = Handle((PHDCommandsEnum)command);
                        stream.WriteByte(answer);
                    }
                }
                catch (System.IO.IOException)
                {
                    // A client that ends without closing (reset) leaves as one that closes.
                }
            }
            Console.WriteLine("client disconnected");
        }

        /// <summary>
        /// Pause stops guiding, resume restarts it, a move shifts the lock position (a dither).
        /// The answer is 0, or for a move the number of guide pulses it takes.
        /// </summary>
        static byte Handle(PHDCommandsEnum command)
        {
            byte answer = 0;
            lock (stateLock)
            {
                switch (command)
                {
                    case PHDCommandsEnum.MSG_PAUSE:
                        state = "paused";
                        break;
                    case PHDCommandsEnum.MSG_RESUME:
                        state = "guiding";
                        break;
                    case PHDCommandsEnum.MSG_MOVE1:
                        answer = 1;
                        break;
                    case PHDCommandsEnum.MSG_MOVE2:
                        answer = 2;
                        break;
                    case PHDCommandsEnum.MSG_MOVE3:
                        answer = 3;
                        break;
                    case PHDCommandsEnum.MSG_MOVE4:
                        answer = 4;
                        break;
                    case PHDCommandsEnum.MSG_MOVE5:
                        answer = 5;
                        break;
                    case PHDCommandsEnum.MSG_GUIDE:
                        state = "guiding";
                        break;
                    case PHDCommandsEnum.MSG_CAMDISCONNECT:
                        state = "stopped";
                        break;
                }
                Console.WriteLine(command + " -> " + answer + " (" + state + ")");
            }
            return answer;
        }
    }
}
