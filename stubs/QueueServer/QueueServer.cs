// Stand-in for the queue server that XepHang2 logs in to; not the real server. It keeps the queue in
// memory, seeded from seed.txt, and answers only the routes that Form1.cs calls, each from that state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace XepHang2.Stubs
{
    public class Ticket
    {
        public int Id, Number, Calls;
        public string CounterId, State = "waiting"; // waiting, current, skipped or done
    }

    class Counter
    {
        public string Id, Name, Room, Note, AcceptAutoCall = "0", Stopped = "0";
        public int NextNumber;
    }

    class Clerk
    {
        public string Id, Account, Password, Name, CounterId;
    }

    public class QueueServer
    {
        string company = "";
        readonly Dictionary<string, string> forwardRooms = new Dictionary<string, string>();
        readonly List<Counter> counters = new List<Counter>();
        readonly List<Clerk> clerks = new List<Clerk>();
        public readonly List<Ticket> Tickets = new List<Ticket>();
        public readonly List<string> Requests = new List<string>();
        HttpListener listener;

        public QueueServer(string[] seed)
        {
            foreach (string line in seed.Where(l => l.Trim() != "" && !l.StartsWith("#")))
            {
                string[] f = line.Trim().Split(';');
                if (f[0] == "company") company = f[1];
                if (f[0] == "room") forwardRooms[f[1]] = f[2];
                if (f[0] == "counter") counters.Add(new Counter { Id = f[1], Name = f[2], Room = f[3], Note = f[4], NextNumber = int.Parse(f[5]) });
                if (f[0] == "clerk") clerks.Add(new Clerk { Id = f[1], Account = f[2], Password = f[3], Name = f[4], CounterId = f[5] });
            }
        }

        static void Main(string[] args)
        {
            new QueueServer(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.txt"))).Start(int.Parse(args[0]));
            Console.WriteLine("Queue server stand-in on http://127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.RawUrl));
                        context.Response.ContentType = "text/plain; charset=utf-8";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The body answered to a request; empty for a bad or unknown one.</summary>
        public string Answer(string rawUrl)
        {
            lock (Tickets)
            {
                Requests.Add(rawUrl);
                try
                {
                    return Route(rawUrl);
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        string Route(string rawUrl)
        {
            string[] parts = rawUrl.Split('?');
            string[] path = parts[0].Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            Dictionary<string, string> query = (parts.Length > 1 ? parts[1] : "").Split('&').Select(p => p.Split('='))
                .Where(p => p.Length == 2).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
            string route = path[0] + "/" + path[1];
            Clerk clerk = clerks.Find(c => query.ContainsKey("empId") && c.Id == query["empId"]);
            Counter counter = counters.Find(c => clerk != null && c.Id == clerk.CounterId);
            switch (route)
            {
                case "staff/checkLogin":
                    return clerks.Find(c => c.Account == query["username"] && c.Password == query["password"])?.Id ?? "";
                case "staff/loadCounterInfor":
                    return counter == null ? "" : string.Join("_?_", counter.Name, clerk.Name, counter.Id, counter.Room, forwardRooms[counter.Room],
                        counter.AcceptAutoCall, counter.Stopped, CounterList(counter.Room), CounterList(forwardRooms[counter.Room]));
                case "staff/loadDynamicDataByEmp":
                    string counterId = counter?.Id;
                    Ticket current = Current(counterId);
                    return InState(counterId, "waiting").Count() + "," + (current == null ? "0-0" : current.Number + "-" + current.Id) + ","
                        + string.Concat(InState(counterId, "skipped").Select(t => t.Id + "-" + t.Number + ";"));
                case "counterNum/startQuick":
                    Done(Current(path[2]));
                    MakeCurrent(InState(path[2], "waiting").FirstOrDefault());
                    return "";
                case "counterNum/ignoreQuick":
                    Current(path[2]).State = "skipped";
                    return "";
                case "staff/reCallCounterNum":
                    Ticket ticket = Tickets.Find(t => t.Id.ToString() == path[2].Split('-')[0] && t.CounterId == counter.Id);
                    if (ticket.State == "skipped")
                    {
                        Done(Current(counter.Id));
                    }
                    if (ticket.State == "skipped" || ticket.State == "current")
                    {
                        MakeCurrent(ticket);
                    }
                    return "";
                case "staff/changeAcceptCall":
                    counters.Find(c => c.Id == clerks.Find(e => e.Id == path[2]).CounterId).AcceptAutoCall = Flag(path[3]);
                    return "";
                case "staff/updateActiveStatus":
                    counter.Stopped = Flag(path[2]);
                    return "";
                case "counterNum/autoAdd":
                    Counter to = counters.Find(c => c.Id == path[2]);
                    if (path[4] != "0")
                    {
                        Done(Current(path[4]));
                    }
                    int ahead = InState(to.Id, "waiting").Count();
                    Ticket added = new Ticket { Id = Tickets.Count + 1, Number = to.NextNumber++, CounterId = to.Id };
                    Tickets.Add(added);
                    return string.Join(";", company, to.Name, added.Number, Current(to.Id)?.Number ?? 0, to.Note, DateTime.Now.AddMinutes(5 * ahead).ToString("HH:mm"));
            }
            return "";
        }

        string CounterList(string room)
        {
            return string.Concat(counters.Where(c => c.Room == room).Select(c => c.Id + "-" + c.Name + ";"));
        }

        IEnumerable<Ticket> InState(string counterId, string state)
        {
            return Tickets.Where(t => t.CounterId == counterId && t.State == state);
        }

        Ticket Current(string counterId)
        {
            return InState(counterId, "current").FirstOrDefault();
        }

        static void Done(Ticket ticket)
        {
            if (ticket != null) ticket.State = "done";
        }

        static void MakeCurrent(Ticket ticket)
        {
            if (ticket == null) return;
            ticket.State = "current";
            ticket.Calls++;
        }

        static string Flag(string value)
        {
            return value == "1" ? "1" : value == "0" ? "0" : throw new ArgumentException(value);
        }
    }
}
