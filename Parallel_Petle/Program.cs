/*
 * Demonstrates the Parallel class on console tasks: printing loop iterations with task ids,
 * testing by trial division whether a number typed by the user is prime, printing file sizes from
 * a directory, and ending a loop early with Stop or a cancellation token once a divisor turns up.
 * Three Monte Carlo estimators of pi count random points in the unit square that fall inside the
 * quarter circle: one sequential, one parallel per point with a shared locked generator, and one
 * split into per-processor blocks with their own generators. Main runs only the three estimators
 * on the same sample count and prints each result with its elapsed milliseconds.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.IO;

namespace Parallel_Petle
{
    class Program
    {
        /// <summary>
        /// Task.CurrentId shows which task ran each iteration, and the lines appear in no fixed
        /// order.
        /// </summary>
        static void PetlaFor()
        {
            // wykonaj 10 razy to co jest w treści procedury anonimowej
            // użyjemy tu klasy Parallel
            Parallel.For(0, 10, 
                i =>{ Console.WriteLine("Iteracja nr {0}, zadanie nr {1}",i, Task.CurrentId); }
            );
        }
        /// <summary>
        /// Trial division by each i from 2 to floor(sqrt n). For n = 49 the range is 2..7, and i =
        /// 7 marks it not prime. Iterations run in any order, so several divisors may print in any
        /// order.
        /// </summary>
        static void PetlaFor_LiczbyPierwsze()
        {
            Console.Write("Sprawdź, czy liczba pierwsza: ");
            int n = int.Parse(Console.ReadLine());

            // Numbers below 2 are not prime, whatever the loop finds.
            bool pierwsza = n > 1;
            Parallel.For(2, (int)Math.Sqrt(n)+1,
                i => {if(n%i==0)
                {
                    Console.WriteLine("{0} dzieli się przez {1}", n, i);
                    pierwsza = false;
                }
                });
            if (pierwsza)
            {
                Console.WriteLine("Liczba {0} jest liczbą pierwszą", n);
            }
        }

        static void PetlaForEach_RozmiaryPlikow()
        {
            // GetFiles lists only the files directly in the folder, not in subfolders, and the
            // printed order depends on which thread runs first.
            string[] pliki = Directory.GetFiles("c:\\windows", "*");
            Parallel.ForEach(pliki, plik =>
                {
                    FileInfo fi = new FileInfo(plik);
                    Console.WriteLine("{0}\t\t{1}", plik, fi.Length);
                }
            );
        }

        static void MetodaInvoke()
        {
            // The same delegate is passed ten times, so Task.CurrentId tells the ten runs apart.
            Action zadanie = ()=>{Console.WriteLine("Zadanie nr {0}", Task.CurrentId);};
            // Metoda Invoke wykonuje zadania w wielu wątkach
            // nazwa nie jest adekwatna (powinno być chyba StartAll)
            Parallel.Invoke(zadanie, zadanie, zadanie, zadanie, zadanie, zadanie, zadanie, zadanie, zadanie, zadanie);
        }

        static void PrzerywaniePetli_LiczbyPierwsze()
        {
            Console.Write("Sprawdź, czy liczba pierwsza: ");
            int n = int.Parse(Console.ReadLine());

            // Cancelling cts makes ct report cancellation, which the loop body checks for itself.
            var cts = new CancellationTokenSource();
            var ct = cts.Token;
            var pOptions = new ParallelOptions();
            pOptions.CancellationToken = ct;

            Console.WriteLine("sprawdzam od 2 do {0}", (int)Math.Sqrt(n));
            try
            {
                Parallel.For(2, (int)Math.Sqrt(n) + 1,
                    i =>
                    {
                        Console.WriteLine(i);
                        // A random pause of up to 1000 ms per iteration varies the order of checks
                        // and the moment of cancellation between runs.
                        Thread.Sleep(new Random().Next(1000));
                        if (n % i == 0)
                        {
                            Console.WriteLine("{0} dzieli się przez {1}", n, i);
                            // poniżej wysyłam żądanie anulowania
                            cts.Cancel();
                        }
                        // Throws in the iteration that found the divisor and in any iteration that
                        // reaches this check after Cancel. Parallel.For then ends with an
                        // AggregateException, which is handled as not prime.
                        ct.ThrowIfCancellationRequested();                        
                    }
                );
                // Reached only when no iteration threw. For n below 2 the range is empty, so the n
                // > 1 test decides.
                Console.WriteLine(n > 1 ? "Liczba {0} jest liczbą pierwszą" : "Liczba {0} nie jest liczbą pierwszą", n);
            }
            catch (AggregateException)
            {
                Console.WriteLine("Liczba {0} nie jest liczbą pierwszą", n);
            }
        }

        static void KontrolaWykonywaniaPetli_LiczbyPierwsze()
        {
            Console.Write("Sprawdź, czy liczba pierwsza: ");
            int n = int.Parse(Console.ReadLine());

            // wyjście przedwczesne z pętli - wyrzuca to proces zarządzający wykonaniem zadań 
            if (Parallel.For(2, (int)Math.Sqrt(n) + 1,
                (i, stanPetli) =>
                {
                    if (n % i == 0)
                    {
                        Console.WriteLine("{0} dzieli się przez {1}", n, i);
                        // Stop lets running iterations finish but starts no new ones, and the
                        // returned result then has IsCompleted false, so the prime message is
                        // skipped.
                        stanPetli.Stop();
                    }
                }
            ).IsCompleted && n > 1)
            {
                Console.WriteLine("Liczba {0} jest liczbą pierwszą", n);
            }
        }

        static double ObliczPiSekwencyjnie(long n)
        {
            Random r = new Random();
            double x, y;
            long k = 0;

            for (long i = 0; i < n; i++)
            { x = r.NextDouble(); y = r.NextDouble(); if (x * x + y * y < 1) k++; }

            // k/n estimates pi/4, the share of the unit square inside the quarter circle. For
            // example, k = 7 854 of n = 10 000 gives 3.1416.
            return 4.0 * k / n;
        }

        static double ObliczPiRownolegle(long n)
        {
            // operacje arytmetyczne w C# nie są atomowe -> należy użyć synchronizacji
            Random r = new Random();
            long k = 0;

            // Each worker starts its own count at 0 and passes it from one iteration to the next
            // through the body's return value. The last delegate then adds each worker's count
            // into k once.
            Parallel.For<int>(0, n, 
                // lokalizacja zmiennych dla każdego z wątków
                () => { return 0; },   
                // to wykonywane w pętli
                (i, stanPetli, sumaCzesciowa) =>
                {
                    double x, y;
                    // All workers share r, so drawing both coordinates is serialised by this lock.
                    lock (r)
                    {
                        x = r.NextDouble();
                        y = r.NextDouble();
                    }
                    if (x * x + y * y < 1) { Interlocked.Increment(ref sumaCzesciowa); }
                    return sumaCzesciowa;
                },
                // to co po wykonaniu głównych operacji
                (sumaCzesciowa) => { Interlocked.Add(ref k, sumaCzesciowa); }
            );

            return 4.0 * k / n;
        }

        /// <summary>
        /// Source of seeds for obliczSekwencje, guarded by locking on itself.
        /// </summary>
        static Random gr = new Random();
        static long obliczSekwencje(long n)
        {
            // Each call builds its own generator from a seed drawn under the lock, so the loop
            // below needs no locking.
            Random r; lock (gr) { r = new Random(gr.Next()); }
            long k = 0;
            double x, y;

            for (long i = 0; i < n; i++)
            { x = r.NextDouble(); y = r.NextDouble(); if (x * x + y * y < 1) k++; }

            return k;
        }
        public static double ObliczPiRownolegle2(int ileSekwencji, long n)
        {
            long k = 0;
            // Integer division: n = 10 000 000 with 8 sequences gives 1 250 000 samples each, and
            // any remainder is dropped. ileSekwencji must be nonzero.
            long nSekwencja = n / ileSekwencji;

            // One iteration per sequence. Per-worker sums merge into k with Interlocked.Add.
            Parallel.For<long>(0L, ileSekwencji, 
                () => { return 0L; }, 
                (i, stanPetli, suma) =>
                {
                    suma+=obliczSekwencje(nSekwencja); // suma=suma+...
                    return suma; 
                },
                (suma) => { Interlocked.Add(ref k, suma); }
                );

            return 4.0 * k / n;
        }

        static void Main(string[] args)
        {
            long n = 10000000; // 10^7
            int iloscProcesow = Environment.ProcessorCount;
            Console.WriteLine("Ilość prób: {0}\nIlość procesorów: {1}\n", n, iloscProcesow);

            // TickCount is in milliseconds, so each difference covers one estimate plus printing
            // its result.
            int start = Environment.TickCount;
            Console.WriteLine("Pi = {0}", ObliczPiSekwencyjnie(n));
            int koniec = Environment.TickCount;
            int roznica = koniec - start;
            Console.WriteLine("Czas obliczeń: {0}", roznica);

            start = Environment.TickCount;
            Console.WriteLine("Pi = {0}", ObliczPiRownolegle(n));
            koniec = Environment.TickCount;
            roznica = koniec - start;
            Console.WriteLine("Czas obliczeń: {0}", roznica);

            start = Environment.TickCount;
            Console.WriteLine("Pi = {0}", ObliczPiRownolegle2(iloscProcesow, n));
            koniec = Environment.TickCount;
            roznica = koniec - start;
            Console.WriteLine("Czas obliczeń: {0}", roznica);

            Console.WriteLine("Naciśnij jakiś klawisz...");
            Console.Read();
        }
    }
}
