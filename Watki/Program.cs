using System;
using System.Threading;

namespace Watki
{
    class Program
    {
        // Statyczny generator liczb losowych. Statyczny bo musi być dostępny dla wszystkich obliczeń jednocześnie.
        // Zwróć uwagę, że generator liczb losowych "Random" wymaga czasu w fazie inicjalizacji.
        // Takie same ziarno init-generatora, spowoduje taki sam ciąg "losowo" wygenerwanych liczb, a tego chcemy uniknąć.
        static Random r = new Random();
        // Ilość wątków, które będziemy tworzyć.
        static int ileWatkow = 100;
        // Suma wygenerwoanych pi.
        static double pi = 0.0;
        // Obiekt blokady chroniący sumowanie pi z wielu wątków.
        static readonly object piLock = new object();
        // Tablica sygnałów typu WaitEvent.
        // Będzie używana do sygnalizacji, że dany wątek skończył obliczenia.
        static EventWaitHandle[] ewht = new EventWaitHandle[ileWatkow];
        
        
        static void Main(string[] args)
        {
            int tickStart = Environment.TickCount;

            // Tworzymy nowy mutex (MUTual EXclusion).
            // Mutex ma taką właściwość, że może go posiąść tylko jeden wątek w danym czasie.
            bool createdNew;
            // The named mutex is shared machine-wide. createdNew is false when another running
            // copy already owns it, and then no work is started.
            Mutex mu = new Mutex(true, "BardzoUnikalnaNazwaMuteksu", out createdNew);
            if (!createdNew)
            {
                Console.WriteLine("Instancja tego programu jest już uruchomiona!");
            }
            else
            {
                // Ustawiamy maksymalną ilość wątków.
                ThreadPool.SetMaxThreads(30, 100);

                // Tworzymy żądane wątki.
                WaitCallback wc = new WaitCallback(uruchamianieObliczenPi);
                for (int i = 0; i < ileWatkow; i++)
                {
                    // Inicjalizujemy sygbnalizator, dzięki czemu będziemy mogli poczekać, aż dany wątek zakończy pracę.
                    ewht[i] = new EventWaitHandle(false, EventResetMode.AutoReset);
                    ThreadPool.QueueUserWorkItem(wc, i);
                }

                // Oczekiwanie na zakończenie obliczeń we wszystkich wątkach,
                // w tym celu wykorzystujemy wcześniej zdefiniowane sygnalizatory.
                for (int i = 0; i < ileWatkow; i ++)
                    ewht[i].WaitOne();

                // This runs only after all 100 handles were set, so every job has added its value.
                // Dividing by ileWatkow gives the mean.
                pi /= ileWatkow;
                Console.WriteLine("Wszystkie wątki zakończyły działanie.\nUśrednione Pi={0}, błąd={1}", pi, Math.Abs(Math.PI - pi));

                int tickEnd = Environment.TickCount;
                // TickCount is in milliseconds and wraps after about 24.9 days of uptime. The int
                // subtraction still gives the right difference across one wrap.
                int tickDelta = tickEnd - tickStart;
                Console.WriteLine("Czas obliczeń: " + tickDelta);
            }
        }

        /// <summary>
        /// Metoda obliczająca wartość zmiennej Pi.
        /// </summary>
        /// <param name="ilośćPrób">Ilość losowań.</param>
        /// <returns>Wartość zmiennej Pi obliczona na podstawie symulacji Monte Carlo.</returns>
        static double obliczPi(long ilośćPrób)
        {
            // Alokujemy pamięć na generator liczb losowych w każdym wątku z osobna.
            // Dzieki temu nie musimy stosować synchronizacji
            // Ziarno inic. nowego generatora to XOR generatora 'r' i aktualny czas.
            int ziarno;
            // Random is not thread-safe, so the shared generator is read under a lock. Each job
            // then builds its own generator, and sampling needs no further locking.
            lock (r)
            {
                ziarno = r.Next();
            }
            // Seeds from the shared generator alone are already distinct. XOR with the millisecond
            // (0–999) only perturbs them further.
            Random gen = new Random(ziarno ^ DateTime.Now.Millisecond);
            
            double x;
            double y;
            // Zmienna przechowująca informację przypadków gdy punkt wylosowany 
            // przez parę (x, y) trafi wewnątrz koła jednostkowego.
            long l = 0;

            // An int counter is enough here, since ilośćPrób is 10,000,000. Counts above
            // int.MaxValue would overflow i.
            for (int i = 0; i < ilośćPrób; i++)
            {
                // Generujemy losową parę współrzędnych (x, y).
                x = gen.NextDouble();
                y = gen.NextDouble();
                // Points fall in the unit square. The fraction inside the quarter circle tends to
                // pi/4. For example, 7,853,982 hits of 10,000,000 gives 3.1415928.
                if (x * x + y * y < 1)
                    l++;
            }
            // Punkty trafione wewnątrz ćwiartki koła, jest proporcjonalna do powierzchni koła
            // co można zapisać jako 4*l/ilośćPrób = 4*(Pi*r^2/4) / r^2 = Pi.
            return 4.0 * l / ilośćPrób;
        }

        /// <summary>
        /// Metoda uruchamiająca obliczenia zmiennej Pi na symulacji Monte Carlo.
        /// </summary>
        /// <param name="parametr">
        /// Parametr typu Object zawierający indeks wątku.
        /// </param>
        static void uruchamianieObliczenPi(object parametr)
        {
            try
            {
                // The boxed index comes from QueueUserWorkItem in Main and is always an int. If it
                // were anything else, i would have no value and i.Value would throw, which the
                // catch below would only log.
                Nullable<int> i = parametr as Nullable<int>;
                Console.WriteLine("Uruchamianie obliczeń, watek nr {0}, indeks {1}...", Thread.CurrentThread.ManagedThreadId, (i.HasValue ? i.ToString() : "---"));
                double tmpPi;

                // Liczba losowań Monte Carlo.
                // Liczbą ilośćPrób sterujemy czasem obliczeń wątków z osobna.
                long ilośćPrób = 1000 * 10000;

                tmpPi = obliczPi(ilośćPrób);

                // pi is summed by many pool threads, and += is a read-modify-write, so it must be
                // serialised.
                lock (piLock)
                {
                    pi += tmpPi;
                }

                Console.WriteLine("Pi={0}, błąd={1}, wątek nr {2}, indeks {3}", tmpPi, Math.Abs(Math.PI - tmpPi), Thread.CurrentThread.ManagedThreadId, (i.HasValue ? i.ToString() : "---"));

                // Each job signals only its own handle. An exception before this line leaves that
                // handle unset, so Main's wait for it never ends.
                ewht[i.Value].Set();
            }
            catch (ThreadAbortException tae)
            {
                Console.WriteLine("Działanie wątku zostało przerwane (" + tae.Message + ")");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Wyjątek (" + ex.Message + ")");
            }

        }
    } // Koniec klasy 'Program'.
}
