/*
 * Demonstrates the Task Parallel Library through independent console routines: creating, starting
 * and waiting on tasks, passing state in and results out, continuations, cancellation, status
 * polling, task factories and a custom scheduler. Each routine builds its own local tasks and
 * cancellation sources, so the routines share no state and can be called in any order. Main calls
 * only the scheduler routine. That scheduler keeps queued tasks in a locked list, and one
 * background thread it owns picks them at random and runs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zadania
{
    class Program
    {
        /// <summary>
        /// A task made with the constructor stays Created until Start is called. Wait then blocks
        /// the caller until the delegate has printed. Waiting on a task that was never started
        /// would block indefinitely.
        /// </summary>
        static void TworzenieZadania()
        {
            Task task = new Task(delegate {
                Console.WriteLine("Dzień dobry!");
            });
            task.Start();                                   // uruchomienie zadania
            task.Wait();                                    // oczekiwanie na zakończenie zadania
        }
        static void PracaZZadaniami()
        {
            // Task.CurrentId gives the id of the task running this delegate. A random spin length
            // gives each task a different run time, so start and end lines from the hundred tasks
            // interleave differently on each run.
            Action hello = delegate
            {
                Console.WriteLine("Start zadania nr " + Task.CurrentId);
                System.Threading.Thread.SpinWait(new Random().Next(100000000));
                Console.WriteLine("Koniec zadania nr " + Task.CurrentId);
            };

            // utworzenie listy zadań
            List<Task> tasks = new List<Task>();
            for (int i = 0; i < 100; i++)
                tasks.Add(new Task(hello));

            // All tasks are started before any is waited on, so they can run concurrently. Calling
            // Wait inside the start loop would run them one after another.
            tasks.ForEach(t => t.Start());
            tasks.ForEach(t => t.Wait());
        }
        static void DanePrzekazywaneDoZadan()
        {
            // The second constructor argument is handed to the delegate as its object parameter o.
            Task task = new Task(delegate(object o)
                                           {
                                               Console.WriteLine(o);
                                           }, "Dzień dobry!");
            task.Start();
            task.Wait();
        }
        static void DaneZwracanePrzezZadanie()
        {
            Task<string> task = new Task<string>(() => "Dzień dobry!");
            task.Start();
            task.Wait();

            // Result blocks until the task completes. Here Wait has already ensured that, so the
            // string is read at once.
            Console.WriteLine(task.Result);
        }
        static void TestLiczbyPierwszej()
        {
            List<Task<int>> dzielniki = new List<Task<int>>();

            Console.Write("Sprawdź, czy liczba pierwsza: ");
            // int.Parse throws FormatException on text that is not an integer, which ends the
            // routine.
            int testowana = int.Parse(Console.ReadLine());

            // Checks divisors from 2 up to the integer square root; for 97 that is 2..9. For
            // numbers below 4 no tasks are created.
            for (int i = 2; i <= (int)Math.Sqrt(testowana); i++)
                dzielniki.Add(new Task<int>(obj =>
                   {
                       // The divisor arrives as the task's state object, so each task keeps the
                       // value i had when it was created. For 91 the tasks test 2 to 9, only the
                       // task for 7 returns nonzero, and 91 is reported as divisible by 7.
                       if (testowana % (int)obj == 0)
                           return (int)obj;
                       else
                           return 0;
                   }, i));

            foreach (Task<int> task in dzielniki)
              task.Start();

            foreach (Task<int> task in dzielniki)
              task.Wait();

            // Numbers below 2 are not prime.
            bool pierwsza = testowana > 1;

            // Every nonzero result is a divisor. For 12 the tasks test 2 and 3, both divide, and
            // two lines are printed.
            foreach (Task<int> task in dzielniki)
                if (task.Result != 0)
                {
                    Console.WriteLine("Liczba {0} dzieli się przez {1}.", testowana, task.Result);
                    pierwsza = false;
                }

            // For 2 and 3 no tasks exist, so pierwsza stays at the value of testowana > 1 and both
            // are reported as prime.
            if (pierwsza)
                Console.WriteLine("Liczba {0} jest liczbą pierwszą.", testowana);
        }
        /// <summary>
        /// t1, t2 and t3 sleep 1, 2 and 3 seconds.
        /// </summary>
        static void SynchronizacjaZadan_ContinueWith()
        {
            Task t1 = new Task(delegate { 
                System.Threading.Thread.Sleep(1000);
                Console.WriteLine("zadanie t1 o identyfikatorze {0} zakończone", Task.CurrentId);
            }); 

            Task t2 = new Task(delegate {
                System.Threading.Thread.Sleep(2000); Console.WriteLine("zadanie t2 o identyfikatorze {0} zakończone", Task.CurrentId); 
            });
            
            Task t3 = new Task(delegate { 
                System.Threading.Thread.Sleep(3000);
                Console.WriteLine("zadanie t3 o identyfikatorze {0} zakończone", Task.CurrentId); 
            });

            Task[] zadania = new Task[] { t1, t2, t3 };
           
            // The continuation is attached before t2 starts and is scheduled when t2 completes,
            // after about 2 s. Its parameter t is t2, so {0} is t2's id and {1} is the
            // continuation's own id. The continuation is not in zadania, so the routine can return
            // before it has printed.
            t2.ContinueWith(t =>
                 Console.WriteLine("Zadanie o identyfikatorze {1} zostało wykonane po zakończeniu zadania t2 o identyfikatorze {0}", 
                 t.Id, Task.CurrentId));
                    
            foreach (Task t in zadania) t.Start();
            foreach (Task t in zadania) t.Wait();
        }
        static void SztafetaWatkow()
        {
            // Every leg sleeps a random 1000 to 1499 ms, so either relay team may be ahead.
            Action run = delegate
            {
                Console.WriteLine("Zawodnik nr {0} wystartował", Task.CurrentId);
                System.Threading.Thread.Sleep(new Random().Next(1000, 1500));
                Console.WriteLine("Zawodnik nr {0} zakończył bieg", Task.CurrentId);
            };

            Task firstLeg = new Task(run);
            Task secondLeg = new Task(run);

            Action<Task> continueRace = delegate(Task t)
            {
                Console.WriteLine("Zawodnik nr {0} wystartował po zawodniku nr {1}",
                    Task.CurrentId, t.Id);
                System.Threading.Thread.Sleep(new Random().Next(1000, 2500));
                Console.WriteLine("Zawodnik nr {0} zakończył bieg", Task.CurrentId);
            };

            // ContinueWith is allowed on tasks not yet started. Each continuation receives its
            // finished leg as t and runs only after that leg ends.
            Task firstComplete = firstLeg.ContinueWith(continueRace);
            Task secondComplete = secondLeg.ContinueWith(continueRace);

            firstLeg.Start();
            secondLeg.Start();
            // The continuations are included in the wait, so the closing line comes after all four
            // runners have finished.
            Task.WaitAll(firstLeg, secondLeg, firstComplete, secondComplete);
            Console.WriteLine("Wyścig zakończony");
        }
        static void PrzerywanieZadan()
        {
            CancellationTokenSource cts = new CancellationTokenSource();

            CancellationToken ct = cts.Token;

            // The token is polled in a busy loop. About 3 s after Start, Cancel makes
            // ThrowIfCancellationRequested throw. The catch inside the delegate handles it, so the
            // task ends normally and Wait does not throw.
            Task zadanie = new Task(() => {
                try {
                    Console.WriteLine("Zadanie zostało uruchomione");
                    while (true) ct.ThrowIfCancellationRequested();
                } catch (OperationCanceledException) {
                    Console.WriteLine("Zadanie zostało przerwane");
                }             
            }, ct);

            zadanie.Start();

            System.Threading.Thread.Sleep(3000);
            cts.Cancel();

            zadanie.Wait();
        }
        static void PrzerywanieZadan_Wait()
        {
            CancellationTokenSource cts = new CancellationTokenSource();

            CancellationToken ct = cts.Token;

            // The task cancels the source itself after 3 s. It was not given the token, so it
            // keeps looping, sleeping and calling Cancel again.
            Task zadanie = new Task(() => {
                Console.WriteLine("Zadanie zostało uruchomione");
                for (;;)
                {
                    System.Threading.Thread.Sleep(3000);
                    cts.Cancel();
                };

            });

            zadanie.Start();
            try
            {
                // The token cancels only this wait. WaitAll throws OperationCanceledException once
                // the token is set, while the task is still running.
                Task.WaitAll(new Task[] { zadanie }, ct);
            }
            catch (OperationCanceledException)
            {
                Console.WriteLine("Przerwano oczekiwanie");
            }

        }
        static void StanZadania()
        {
            Task test = new Task(() =>
                {
                    Console.WriteLine("Zadanie rozpoczęte");
                    System.Threading.Thread.Sleep(200);
                    Console.WriteLine("Zadanie zakończone");
                });

            // watch starts at once and prints test.Status ten times, every 100 ms; i-- > 0 with i
            // = 10 runs for 10 down to 1. test starts after 200 ms and runs about 200 ms. The
            // printed states therefore move from Created through the scheduled and running states
            // to RanToCompletion.
            Task watch = Task.Factory.StartNew(() =>
                {
                    int i = 10;
                    while (i-- > 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        Console.WriteLine(test.Status);
                    }
                });

            System.Threading.Thread.Sleep(200);
            test.Start();

            Task.WaitAll(test, watch);
        }
        static void StanZadania_PrzerwanieDwochZadanZUwzglednieniemZmianyStanu()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken ct = cts.Token;

            // Only test1 gets the token in its constructor. Both loops throw the same
            // OperationCanceledException, but test1's matches its own token and it ends Canceled.
            // test2 has no token and ends Faulted. LongRunning asks the default scheduler for a
            // dedicated thread, so both spinning loops can run at once.
            Task test1 = new Task(() =>
            {
                Console.WriteLine("\nStart zadania (id:{0})\n", Task.CurrentId);
                while (true) ct.ThrowIfCancellationRequested();
            }, ct, TaskCreationOptions.LongRunning);

            Task test2 = new Task(() =>
            {
                Console.WriteLine("\nStart zadania (id:{0})\n", Task.CurrentId);
                while (true) ct.ThrowIfCancellationRequested();
            }, TaskCreationOptions.LongRunning);

            Task watch = Task.Factory.StartNew(() =>
            {
                // The watcher keeps printing both states until both tasks have completed, whether
                // Canceled or Faulted.
                while (!test1.IsCompleted || !test2.IsCompleted)
                {
                    System.Threading.Thread.Sleep(100);
                    Console.WriteLine("Test1: {0}\t\tTest2: {1}", test1.Status, test2.Status);
                };
            });

            System.Threading.Thread.Sleep(200);

            test1.Start();
            test2.Start();

            while (test1.Status != TaskStatus.Running || test2.Status != TaskStatus.Running) ;

            // The busy-wait above ensures Cancel is issued while both loops are spinning, not
            // before either task has started.
            System.Threading.Thread.Sleep(200);
            Console.WriteLine("\nPrzerwanie\n");

            cts.Cancel();

            try
            {
                // WaitAll gathers the outcome of the canceled and faulted tasks into one
                // AggregateException, and each inner exception is printed.
                Task.WaitAll(test1, test2, watch);
            }
            catch (AggregateException ae)
            {
                foreach (Exception e in ae.InnerExceptions)
                {
                    Console.WriteLine("Przechwycono wyjątek: {0}", e.Message);
                }
            }

            Console.WriteLine("Naciśnij dowolny klawisz...");
            Console.ReadKey();
        }
        static void FabrykaZadan()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken ct = cts.Token;

            // StartNew creates and starts the task in one call. The arguments give its state
            // object, its token, its options and an explicit default scheduler.
            Task<int> test = Task<int>.Factory.StartNew(o =>
            {
                Console.WriteLine(o);
                return 1;
            }, "Dzień dobry!", ct, TaskCreationOptions.None, TaskScheduler.Default);

            test.Wait();            
        }
        static void FabrykaZadan_SztafetaZadan()
        {
            Action run = delegate
            {
                Console.WriteLine("Zawodnik nr {0} wystartował", Task.CurrentId);
                System.Threading.Thread.Sleep(new Random().Next(1000,1500));
                Console.WriteLine("Zawodnik nr {0} zakończył bieg", Task.CurrentId);
            };

            Action<Task> continueRace = delegate(Task t)
            {
                Console.WriteLine("Zawodnik nr {0} wystartował po zawodniku nr {1}", 
                    Task.CurrentId, t.Id);
                System.Threading.Thread.Sleep(new Random().Next(1000,2500));
                Console.WriteLine("Zawodnik nr {0} zakończył bieg", Task.CurrentId);
            };

            Task task1 = Task.Factory.StartNew(run);
            Task fc1 = task1.ContinueWith(continueRace);

            Task task2 = Task.Factory.StartNew(run);
            Task fc2 = task2.ContinueWith(continueRace);

            Task[] finish = new Task[] { fc1, fc2 };

            // ContinueWhenAny runs once the first of fc1 and fc2 finishes, and t is that
            // continuation, so its id names the winner. This task is not in finish, so its line
            // may follow the closing message.
            Task.Factory.ContinueWhenAny(finish, t =>
                Console.WriteLine("Zawodnik nr {0} wygrał wyścig!", t.Id));

            Task.WaitAll(finish);

            Console.WriteLine("Wyścig zakończony");
        }
        static void FabrykaZadan_WlasnaFabryka()
        {
            CancellationTokenSource cts = new CancellationTokenSource();

            CancellationToken ct = cts.Token;

            // A factory built with a token applies that token to every StartNew that does not pass
            // its own.
            TaskFactory tf = new TaskFactory(ct);

            Task test = tf.StartNew(() =>
            {
                for (;;)
                {
                    System.Threading.Thread.Sleep(500);
                    ct.ThrowIfCancellationRequested();
                }
            });

            // Cancel comes immediately after StartNew. If the task has not yet started, it ends
            // Canceled without running. Otherwise it throws at its next check within 500 ms.
            // Either way Wait throws AggregateException.
            cts.Cancel();

            try
            {
                test.Wait();
            }
            catch (AggregateException)
            {
                Console.WriteLine("Koniec!");
            }
        }
        static void Planista_Uzycie()
        {
            Planista p = new Planista();

            // Every task from this factory is queued to Planista rather than the thread pool.
            TaskFactory tf = new TaskFactory(p);

            Task[] zadania = new Task[10];

            for (int i = 0; i < zadania.Length; i++)
            {
                Console.WriteLine("zadanie {0} rozpoczęte", i + 1);
                // i + 1 is passed as state, so the tasks print numbers 1 to 10. Planista picks
                // queued tasks at random, so the completion lines usually appear in a shuffled
                // order.
                zadania[i] = tf.StartNew(numer => { Console.WriteLine("Zadanie {0} zakończone", numer); }, i + 1);
            }
            // The 20000 ms timeout bounds the wait. The bool it returns, which is false on
            // timeout, is not checked.
            Task.WaitAll(zadania, 20000);
            Console.WriteLine("Naciśnij dowolny klawisz");
            Console.ReadKey();
        }

        /// <summary>
        /// A task scheduler that runs its tasks on a single background thread it creates. QueueTask
        /// appends to kolejka. The thread loop picks a random entry, runs it with TryExecuteTask
        /// and removes it if that call reports it ran. The loop spins without sleeping while the
        /// list is empty.
        /// </summary>
        private class Planista : TaskScheduler
        {
            private Thread watekGlowny;
            private List<Task> kolejka = new List<Task>();

            public Planista()
            {
                watekGlowny = new Thread(() =>
                {
                    Console.WriteLine("Planista utworzony.");

                    while (true)
                    {
                        // Count is checked before the lock is taken. Only this thread removes
                        // entries, so the count cannot drop to zero before the lock is acquired. A
                        // task runs while the lock is held, so QueueTask callers wait until that
                        // task's body finishes.
                        if (kolejka.Count > 0)
                            // The list is shared with QueueTask on other threads, so it is read
                            // and changed only under its lock.
                            lock (kolejka)
                            {
                                int nr = new Random().Next(kolejka.Count);
                                if (TryExecuteTask(kolejka[nr]))
                                    kolejka.RemoveAt(nr);
                            }
                    }
                });

                // As a background thread it does not keep the process alive once Main returns.
                watekGlowny.IsBackground = true;
                watekGlowny.Start();
            }
            /// <summary>
            /// Reports to the TPL that at most one task runs at a time, matching the single worker
            /// thread.
            /// </summary>
            public override int MaximumConcurrencyLevel
            {
                get 
                { 
                    return 1; 
                }
            }

            protected override void QueueTask(Task task)
            {
                lock (kolejka)
                    kolejka.Add(task);
            }

            /// <summary>
            /// The TPL calls this when it would like to run a task on the current thread, for
            /// example a thread that is waiting on it. The message prints on every request. Only
            /// the scheduler's own thread is allowed to run it, so requests from other threads
            /// return false and the task waits in kolejka.
            /// </summary>
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
            {
                Console.WriteLine("żądanie wykonania sekwencyjnego");
                return Thread.CurrentThread == watekGlowny && TryExecuteTask(task);
            }

            /// <summary>
            /// Returns an array copy made under the lock, so later changes to kolejka do not affect
            /// the caller.
            /// </summary>
            protected override IEnumerable<Task> GetScheduledTasks()
            {
                lock (kolejka)
                    return kolejka.ToArray();
            }
        }


        /// <summary>
        /// Only the custom scheduler routine runs. The other routines are reached by changing this
        /// call.
        /// </summary>
        static void Main(string[] args)
        {
            Planista_Uzycie();
        }
    }
}
