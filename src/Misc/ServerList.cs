/*
 * Builds the list of shards offered to clients at login from a colon-separated file, writing a
 * one-line default file when none exists. Initialize fills the shared static entry list and
 * subscribes the handler, so it must run before the server-list event fires. Each entry starts
 * resolving its host in the background when it is created. The event handler also tries to resolve
 * each entry, and offers only those whose address has been found.
 */
#region References

using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using Server;
using Server.Network;

#endregion
namespace Server.Misc {
	public class ServerList {
            public const string ServerName = "Age of Valor";
            public static readonly string Address = "login.shard.example";

            private static List<ServerEntry> ServerEntries = new List<ServerEntry>();

            /// <summary>
            /// Each line reads host:port:name, and fields after the third are ignored. For example,
            /// "play.example:2593:Main" gives host play.example, port 2593 and name Main. Lines
            /// with fewer than three fields or an empty field are skipped.
            /// </summary>
            public static void Initialize() {
                bool firstEntry = true;

                if (File.Exists("localconfig\\serverlist.txt")) {
                    using (StreamReader ip = new StreamReader("localconfig\\serverlist.txt")) {
                        try {
                            while (ip.Peek() >= 0) {
                                string fullLine = ip.ReadLine();
                                string[] splitLine = fullLine.Split(':'); // Split the string between :'s

                                if (splitLine.Length < 3)
                                    continue;

                                string index0 = splitLine[0];
                                string index1 = splitLine[1];
                                string index2 = splitLine[2];

                                if (index0 == "" || index1 == "" || index2 == "")
                                    continue;

                                if (firstEntry) {
                                    firstEntry = false;
                                    // Only the first accepted line sets the port the listener
                                    // binds to.
                                    Server.Network.Listener.Port = Convert.ToInt32(index1);
                                }

                                // The constructor takes name, host and port, so the fields are
                                // passed in a different order from the file.
                                ServerEntries.Add(new ServerEntry(index2, index0, Convert.ToInt32(index1)));
                            }
                        }
                        catch (Exception e) {
                            Console.WriteLine("Error loading server list... {0}", e.ToString());
                            Console.ReadKey();
                        }
                    }
                }
                else {
                    StreamWriter ctx = new StreamWriter("localconfig\\serverlist.txt");
                    ctx.Write("localhost:1337:localhost");
                    ctx.Close();
                    Console.WriteLine("serverlist.txt not found, created default...");
                    ServerEntries.Add(new ServerEntry("localhost", "localhost", 1337));
                }


                EventSink.ServerList += new ServerListEventHandler(EventSink_ServerList);
            }

            public static void EventSink_ServerList(ServerListEventArgs e) {
                try {
                    // An entry that is still unresolved is left out of this reply, and its timer
                    // keeps retrying.
                    for (int i = 0; i < ServerEntries.Count; i++) {
                        if (ServerEntries[i].TryResolve()) {
                            e.AddServer(ServerEntries[i].GetName(), ServerEntries[i].GetIPEndPoint());
                        }
                    }
                }
                catch {
                    // Any exception rejects the whole list request rather than sending a partial
                    // one.
                    e.Rejected = true;
                }
            }

            /// <summary>
            /// An IP literal is parsed without DNS. A host name takes the last address DNS returns.
            /// Lookup errors are swallowed, and the output is IPAddress.None on failure.
            /// </summary>
            public static bool Resolve(string addr, out IPAddress outValue) {
                if (IPAddress.TryParse(addr, out outValue))
                    return true;

                try {
                    IPHostEntry hostEntry = Dns.GetHostEntry(addr);

                    if (hostEntry.AddressList.Length > 0) {
                        outValue = hostEntry.AddressList[hostEntry.AddressList.Length - 1];
                        return true;
                    }
                }
                catch {
                }

                outValue = IPAddress.None;
                return false;
            }

            /// <summary>
            /// True for loopback or for any address DNS reports for this machine's own host name.
            /// </summary>
            private static bool IsLocalMachine(NetState state) {
                Socket socket = state.Socket;
                IPAddress remoteAddress = ((IPEndPoint)socket.RemoteEndPoint).Address;

                if (IPAddress.IsLoopback(remoteAddress))
                    return true;

                bool isLocal = false;

                IPHostEntry localEntry = Dns.GetHostEntry(Dns.GetHostName());

                for (int i = 0; !isLocal && i < localEntry.AddressList.Length; i++)
                    isLocal = remoteAddress.Equals(localEntry.AddressList[i]);

                return isLocal;
            }


            public class ServerEntry {
                /// <summary>
                /// This stays null until the first resolve attempt, and becomes IPAddress.None if
                /// that attempt fails.
                /// </summary>
                private IPAddress ip;
                private int port;
                private String host, name;
                /// <summary>
                /// Once true, the host is never looked up again, so later DNS changes are not seen.
                /// </summary>
                private bool resolved;

                public string GetName() {
                    return name;
                }

                /// <summary>
                /// Call this only after TryResolve has returned true, as the event handler does.
                /// </summary>
                public IPEndPoint GetIPEndPoint() {
                    return new IPEndPoint(ip, port);
                }

                public bool TryResolve() {
                    if (resolved)
                        return true;

                    if (ServerList.Resolve(host, out ip)) {
                        Console.WriteLine("Resolved server list entry: {0} to {1}", host, ip);
                        resolved = true;
                        return true;
                    }

                    Console.WriteLine("Failed to resolve server list entry: {0} will retry later", host);
                    return false;
                }

                public ServerEntry(string pname, string phost, int pport) {
                    port = pport;
                    host = phost;
                    name = pname;
                    resolved = false;

                    // The timer holds a reference to this entry and resolves it without waiting
                    // for a client request.
                    new ResolveTimer(this).Start();
                }

                public class ResolveTimer : Timer {
                    private ServerEntry owner;
                    public ResolveTimer(ServerEntry entry)
                        : base(TimeSpan.FromSeconds(5.0), TimeSpan.FromSeconds(30.0)) {
                        owner = entry;
                        Priority = TimerPriority.FiveSeconds;
                    }

                    protected override void OnTick() {
                        // If the event handler resolved the entry first, this returns true at once
                        // and the timer stops.
                        if (owner.TryResolve())
                            Stop();
                    }
                }
            }
        }
    }
