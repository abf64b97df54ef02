/*
 * Demonstrates the .NET concurrent collections and PLINQ through independent static demo methods,
 * of which Main calls only Pi, with ten million terms. One group of demos compares ConcurrentBag
 * with an unlocked List under 10000 tasks, drains a ConcurrentQueue and a ConcurrentStack to
 * contrast their orders, and runs a producer and consumer over a BlockingCollection bounded to 3,
 * first with its default store and then with the lock-based stack MojStos. The rest time
 * sequential against parallel sums of the Leibniz series for pi and show PLINQ filtering,
 * ordering, cancellation and ForAll. Each demo builds its own collections, so the demos share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Threading;
using System.Linq.Expressions;

namespace Concurrent
{
    class Program
    {
        /// <summary>
        /// Starts 10000 tasks that each add one number to both collections; the bag is thread-safe,
        /// so its count always comes out as 10000.
        /// </summary>
        private static void CollectionBag()
        {
            System.Collections.Concurrent.ConcurrentBag<int> cb = new System.Collections.Concurrent.ConcurrentBag<int>();
            List<int> l = new List<int>();

            Task[] tasks = new Task[10000];
            for (int i = 0; i < tasks.Length; i++)
            {
                // Each task gets its own copy of the loop variable; the List has no locking, so
                // concurrent Add calls may lose items and its count can come out below 10000.
                int liczba = i;
                tasks[i] = Task.Factory.StartNew(() => { cb.Add(liczba); l.Add(liczba); });
            }

            // Both counts must be read only after every task has finished, or tasks still running
            // would make them too small.
            Task.WaitAll(tasks);
            Console.WriteLine("Ilość elementów (CollectionBag): {0}", cb.Count);
            Console.WriteLine("Ilość elementów (List): {0}", l.Count);
        }
        /// <summary>
        /// Fills both collections with 0 to 9, then drains them: the queue yields 0 1 ... 9 and the
        /// stack 9 8 ... 0. Each count is read before its draining loop, so both messages report
        /// 10.
        /// </summary>
        private static void KolejkaStos()
        {
            int size = 10;

            System.Collections.Concurrent.ConcurrentQueue<int> k = new System.Collections.Concurrent.ConcurrentQueue<int>();
            System.Collections.Concurrent.ConcurrentStack<int> s = new System.Collections.Concurrent.ConcurrentStack<int>();

            for (int i = 0; i < size; i++)
            {
                k.Enqueue(i);
                s.Push(i);
            }

            int item;
            string message = "Elementy zdjęte z kolejki (" + k.Count + " elementów):\n";
            for (int i = 0; i < size; i++ )
            {
                // Exactly size items were enqueued and no other thread touches the queue, so each
                // of these size calls finds an item.
                k.TryDequeue(out item);
                message += item.ToString() + " ";
            }

            message += "\n\nElementy zdjęte ze stosu (" + s.Count + " elementów):\n";
            for (int i = 0; i < size; i++)
            {
                s.TryPop(out item);
                message += item.ToString() + " ";
            }
            
            Console.WriteLine(message);
        }
        /// <summary>
        /// The bound of 3 makes Add block once three items are waiting. The producer adds 0, 1 and
        /// 2, then blocks on 3 until the consumer wakes after its 5 s sleep and starts taking.
        /// </summary>
        private static void BlockingCollection()
        {
            System.Collections.Concurrent.BlockingCollection<int> kolekcja = new System.Collections.Concurrent.BlockingCollection<int>(3);
            Action producent = () =>
            {
                for (int i = 0; i < 5; i++)
                {
                    kolekcja.Add(i);
                    Console.WriteLine("Dodano element {0}", i);
                }
                Thread.Sleep(5000);
                // GetConsumingEnumerable blocks on an empty collection and ends only after
                // CompleteAdding and once the collection is empty, so without this call the
                // consumer and WaitAll would never finish.
                kolekcja.CompleteAdding();
            };
            Action konsument = () =>
            {
                Thread.Sleep(5000);
                foreach (int i in kolekcja.GetConsumingEnumerable())
                {
                    Console.WriteLine("Pobrano element {0}", i);
                }
            };
            Task.WaitAll(Task.Factory.StartNew(producent), Task.Factory.StartNew(konsument));
        }
        /// <summary>
        /// A Stack&lt;T&gt; guarded by the single lock obiekt. It implements
        /// IProducerConsumerCollection so that BlockingCollection can use it as its store: TryAdd
        /// maps to Push and TryTake to TryPop, so items leave newest first.
        /// </summary>
        public class MojStos<T> : IProducerConsumerCollection<T>, IEnumerable<T>, System.Collections.ICollection
        {
            private object obiekt = new Object();
            private Stack<T> stos = null;
            public MojStos()
            {
                stos = new Stack<T>();
            }
            /// <summary>
            /// Stack&lt;T&gt; pushes the given items in enumeration order, so the last element of
            /// kolekcja ends up on top.
            /// </summary>
            public MojStos(IEnumerable<T> kolekcja)
            {
                stos = new Stack<T>(kolekcja);
            }

            public void Push(T element)
            {
                lock (obiekt)
                {
                    stos.Push(element);
                }
            }

            /// <summary>
            /// The emptiness check and the Pop run under one lock, so no other thread can empty the
            /// stack between them. On an empty stack it returns false with default(T).
            /// </summary>
            public bool TryPop(out T element)
            {
                bool result = true;
                lock (obiekt)
                {
                    if (stos.Count == 0)
                    {
                        element = default(T);
                        result = false;
                    }
                    else
                        element = stos.Pop();
                }
                return result;
            }

            public bool TryTake(out T element)
            {
                return TryPop(out element);
            }

            /// <summary>
            /// Stack&lt;T&gt; has no capacity limit, so adding always succeeds; any bound comes
            /// from the BlockingCollection that wraps this store.
            /// </summary>
            public bool TryAdd(T element)
            {
                Push(element);
                return true;
            }

            /// <summary>
            /// The array is a snapshot taken under the lock, with the newest item at index 0.
            /// </summary>
            public T[] ToArray()
            {
                T[] result = null;
                lock (obiekt)
                {
                    result = stos.ToArray();
                }
                return result;
            }

            public void CopyTo(T[] tablica, int indeks)
            {
                lock (obiekt)
                {
                    stos.CopyTo(tablica, indeks);
                }
            }

            /// <summary>
            /// The caller enumerates a private copy, so Push or TryPop calls made during the
            /// enumeration don't disturb it.
            /// </summary>
            public IEnumerator<T> GetEnumerator()
            {
                Stack<T> s = null;
                lock (obiekt)
                {
                    // Building a Stack pushes the items in the order given, so they are given
                    // bottom first and the copy enumerates newest first, like ToArray.
                    s = new Stack<T>(stos.Reverse());
                }
                return s.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }

            public bool IsSynchronized
            {
                get { return true; }
            }

            /// <summary>
            /// Returns the same object that Push and TryPop lock on, so outside code that locks
            /// SyncRoot excludes them.
            /// </summary>
            public object SyncRoot
            {
                get { return obiekt; }
            }

            public int Count
            {
                get { return stos.Count; }
            }

            public void CopyTo(Array tablica, int indeks)
            {
                lock (obiekt)
                {
                    ((System.Collections.ICollection)stos).CopyTo(tablica, indeks);
                }
            }
        }
        /// <summary>
        /// The same producer and consumer as BlockingCollection, but backed by MojStos. When the
        /// consumer wakes, the store holds 0, 1 and 2, so it takes 2 first. The order after that
        /// depends on how the producer's remaining adds interleave with the takes.
        /// </summary>
        private static void BlockingCollection_TestMojegoStosu()
        {
            BlockingCollection<int> kolekcja = new BlockingCollection<int>(new MojStos<int>(), 3);
            Action producent = () =>
            {
                for (int i = 0; i < 5; i++)
                {
                    kolekcja.Add(i);
                    Console.WriteLine("Dodano element {0}", i);
                }
                Thread.Sleep(5000);
                kolekcja.CompleteAdding();
            };
            Action konsument = () =>
            {
                Thread.Sleep(5000);
                foreach (int i in kolekcja.GetConsumingEnumerable())
                {
                    Console.WriteLine("Pobrano element {0}", i);
                }
            };
            Task.WaitAll(Task.Factory.StartNew(producent), Task.Factory.StartNew(konsument));
        }
        /// <summary>
        /// Each partition starts from 0 and adds the squares of its items, g merges the partition
        /// sums, and h takes the root: 3*3 + 4*4 = 25, so 5 is printed. Because 0 is neutral for
        /// addition, seeding every partition with it leaves the total unchanged.
        /// </summary>
        private static void Agregacja()
        {
            int[] liczby = { 3, 4 };

            Func<int, int, int> f = (suma, i) => suma + i * i;
            Func<int, int, int> g = (suma1, suma2) => suma1 + suma2;
            Func<int, double> h = wynik => Math.Sqrt(wynik);
            double result = liczby.AsParallel().Aggregate(0, f, g, h);

            Console.WriteLine(result);
        }
        /// <summary>
        /// Approximates pi as 4 times the Leibniz series, the sum of (-1)^i / (2i + 1): i = 0, 1, 2
        /// give 1, -1/3 and 1/5. The bag's enumeration order isn't fixed, but summation order
        /// affects only rounding.
        /// </summary>
        private static void Pi(int zakres)
        {
            Console.WriteLine("Ścisła wartość Pi:     {0}", Math.PI);

            // funkcja znaku
            Func<int, double> znak = i =>
                i % 2 == 1 ? -1 : 1;

            // funkcja mianownika
            Func<int, double> nparz = i =>
                2 * i + 1;

            // ciąg pi / 4
            Func<int, double> ciag = i =>
                znak(i) / nparz(i);

            //Zastosowanie funkcji do poszczególnych liczb zdefiniowanych w zakresie
            IEnumerable<double> wynik = (new ConcurrentBag<int>(Enumerable.Range(0, zakres))).Select(i => ciag(i));

            //Stoper
            int timer = Environment.TickCount;

            //Sekwencyjne sumowanie
            double wynik1 = 4 * Enumerable.Sum(wynik);
            // TickCount counts milliseconds, so each timing is coarse.
            timer = Environment.TickCount - timer;
            Console.WriteLine("Wynik sekw. Sum      : {0} (czas: {1}ms)", wynik1, timer);

            //Równoległe sumowanie
            timer = Environment.TickCount;
            // wynik is a deferred Select, so every sum recomputes all terms; AsParallel spreads
            // that work across threads.
            double wynik2 = 4 * ParallelEnumerable.Sum(wynik.AsParallel());
            timer = Environment.TickCount - timer;
            Console.WriteLine("Wynik równ. Sum      : {0} (czas: {1}ms)", wynik2, timer);

            //Inne metody na sumę
            timer = Environment.TickCount;
            // The sequential Aggregate folds the terms into one running total; the identity result
            // selector returns that total unchanged.
            double wynik3 = 4 * (new ConcurrentBag<int>(Enumerable.Range(0, zakres))).Aggregate(0.0, (suma, i) => suma + ciag(i), suma => suma);
            timer = Environment.TickCount - timer;
            Console.WriteLine("Wynik sekw. Aggregate: {0} (czas: {1}ms)", wynik3, timer);

            timer = Environment.TickCount;
            // Each partition folds from 0.0 and the second lambda adds the partition totals, which
            // is what makes the parallel result equal the sequential one up to rounding.
            double wynik4 = 4 * (new ConcurrentBag<int>(Enumerable.Range(0, zakres))).AsParallel().Aggregate(0.0, (suma, i) => suma + ciag(i), (suma1, suma2) => suma1 + suma2, suma => suma);
            timer = Environment.TickCount - timer;
            Console.WriteLine("Wynik równ. Aggregate: {0} (czas: {1}ms)", wynik4, timer);

            Console.WriteLine("Naciśnij dowolny klawisz...");
            // Blocks until a key is pressed before returning to Main.
            Console.ReadKey();
        }
        /// <summary>
        /// SpinWait burns CPU to make the predicate costly. The test upper-cases with the current
        /// culture, so both "w" and "W" starts match.
        /// </summary>
        private static bool Funkcja(string s)
        {
            Thread.SpinWait(10000000);
            return s.ToUpper().StartsWith("W")? true:false;
        }
        /// <summary>
        /// The filter is case-sensitive and OrderBy compares the upper-cased names, so the loop
        /// lists the "W" cities in sorted order even though the filtering runs in parallel.
        /// </summary>
        private static void Plinq()
        {
            string[] miasta = { "Toruń", "Olsztyn", "Katowice", "Kraków", "Warszawa", "Bydgoszcz", "Gdańsk", "Szczecin", "Wrocław", "Poznań", "Włocławek", "Inowrocław", "Olecko" };

            //Przekształcenie kolekcji do formy umożliwiającej przetwarzanie równoległe.
            var query = miasta.AsParallel().Where(m => m.StartsWith("W")).OrderBy(m => m.ToUpper());
            var query2 = miasta.AsParallel().Select(m => m).Where(m => m.StartsWith("W")).OrderBy(m => m.ToUpper());
            string result = "Miasta na literę \"W\":\n";
            foreach (string m in query)
                result += m + "\n";

            Console.WriteLine(result);

            // niewygodny zapis
            var query3 = miasta.AsParallel().Where(m => Funkcja(m)).OrderBy(m => m.ToUpper());
        }
        /// <summary>
        /// A costly even-number test, spinning like the string overload before it answers.
        /// </summary>
        private static bool Funkcja(int i)
        {
            Thread.SpinWait(10000000);
            return i % 2 == 0? true : false;
        }
        /// <summary>
        /// The token is cancelled before the foreach starts enumerating, so PLINQ reports the
        /// cancellation as soon as enumeration begins. An OperationCanceledException goes to the
        /// first catch; an AggregateException, including the one thrown by hand inside the loop,
        /// goes to the second.
        /// </summary>
        private static void Plinq_PrzerwanieZapytania()
        {
            var input = Enumerable.Range(0, 100);

            var cts = new CancellationTokenSource();
            var token = cts.Token;

            var query = input.AsParallel().WithCancellation(token).Select(m => m).Where(m => Funkcja(m)).OrderBy(m => m);

            // Next time when query is executed OperationCanceledException
            // is thrown.
            cts.Cancel();
            try
            {
                foreach (var i in query)
                {
                    // Do some work.
                    if (token.IsCancellationRequested == true)
                    {
                        throw new AggregateException(new Exception("Błąd!"), new OperationCanceledException());
                    }
                    Console.WriteLine(i);
                }
            }

            // If query cancellation is processed
            // as an exception, it will propagate up the call
            // stack similar to the way that standard exceptions
            // are propagated.
            catch (OperationCanceledException)
            {
                Console.WriteLine("Wystąpiło przerwanie zapytania");
            }
                
            // If your PLINQ query is cancelled when emulating sequential 
            // execution mode, it is probable that you will receive an 
            // OperationCanceledException. Regardless of execution mode, 
            // you should be prepared to handle 
            // an AggregateException in your query cancellation catch blocks. 
            catch (AggregateException e)
            {
                foreach (var ex in e.InnerExceptions)
                {
                    // The exact type comparison means subclasses such as TaskCanceledException
                    // fall into the "Inny błąd" branch.
                    if (ex.GetType() == typeof(OperationCanceledException))
                        Console.WriteLine("Wystąpiło przerwanie");
                    else
                        Console.WriteLine("Inny błąd: {0}", ex.Message);
                }
            }
        }
        /// <summary>
        /// ForAll runs the action on the worker threads without merging results back, so the even
        /// numbers print in no fixed order.
        /// </summary>
        private static void ForAll()
        {
            Enumerable.Range(0, 100).AsParallel().Where(i => i % 2 == 0).ForAll(i => Console.WriteLine(i));
        }
        /// <summary>
        /// Only the pi demo runs; the other demo methods are not called from here.
        /// </summary>
        static void Main(string[] args)
        {
            Pi(10000000);
        }
    }
}
