/*
 * Loads a separator-delimited text file into an in-memory table of string rows, then sorts,
 * filters, edits and writes it back. Reading splits each line on any of the separator characters.
 * Lines whose first field starts with the comment marker are skipped, except marker+"nazwa" and
 * marker+"typ" lines, which set the column names and types. The first data row fixes the column
 * count, and Filtruj records the source indices of its matches in NumeryWierszy, which can be
 * handed to the index-based AktualizujWiersz or to UsunZTabeli. Only the public DodajWiersz and
 * the filter-based AktualizujWiersz write the file themselves; other edits stay in memory until
 * ZapiszZmianyWTabeli rewrites it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Velmelio
{
    /// <summary>
    /// Holds one loaded file: the rows in tabela, the header lists, and the path and markers reused
    /// when writing back. The constructor loads the file, so these are set before any other call.
    /// </summary>
    public class PlikTekstowy
    {
        /// <summary>
        /// Kept equal to tabela.Count by each row add and lowered by UsunZTabeli;
        /// Sortuj(Func&lt;string,int&gt;) and the save loop use it as the row count.
        /// </summary>
        private int iloscRekordow = 0;
        /// <summary>
        /// Zero until the first data row is read; after that it is the width every later loaded row
        /// must match and the number of cells written per row.
        /// </summary>
        private int iloscKolumn = 0;
        private List<List<string>> tabela = null;
        private List<string> nazwyKolumn = null;
        private List<Type> typyKolumn = null;
        private string sciezka = String.Empty;
		private string znakiSeparacji = "\t;";
        private string znakKomentarza = "#";
        /// <summary>
        /// Null until the first Filtruj call; each Filtruj overload replaces it with the ascending
        /// tabela indices of its matches.
        /// </summary>
        private List<int> numeryWierszy;
		
        //Ctor
        //---
        public PlikTekstowy(string sciezka, string znakKomentarza = "#", string znakiSeparacji = "\t;")
        {
			// Throws FileNotFoundException when the path does not exist, so a constructed instance
			// has a loaded table.
			WczytajDaneZPliku(sciezka, znakKomentarza, znakiSeparacji);
        }

        //Akcesoria ( != prop)
        //--------------------
        //Odczyt
        public List<List<string>> Tabela { get { return tabela; } }
        //Odczyt
        public int IloscRekordow { get { return iloscRekordow; } }
        //Odczyt
        public int IloscKolumn { get { return iloscKolumn; } }
        //Odczyt
        public List<string> NazwyKolumn { get { return nazwyKolumn; } }
        //Odczyt
        public List<Type> TypyKolumn { get { return typyKolumn; } }
        //Odczyt
        public List<int> NumeryWierszy { get { return numeryWierszy;  } }

        //Metody publiczne
        /// <summary>
        /// Czyta dane z pliku do tabeli będącej podwójną listą - poniżej nazwy jej kolumn i kolumn.
        /// Wyjątki: FileNotFoundException: Jeśli dany plik nie istnieje.
        /// </summary>
        public void WczytajDaneZPliku(string sciezka, string znakKomentarza = "#", string znakiSeparacji = "\t;")
        {
            if (!(File.Exists(sciezka)))
            {
                throw new FileNotFoundException("Plik " + sciezka + " nie istnieje.");
            }

            this.sciezka = sciezka;
            this.znakiSeparacji = znakiSeparacji;
            this.znakKomentarza = znakKomentarza;
            tabela = new List<List<string>>();
            nazwyKolumn = new List<string>();
            typyKolumn = new List<Type>();

            FileStream teFS = new FileStream(sciezka, FileMode.Open, FileAccess.Read);
            StreamReader teSR = new StreamReader(teFS);
            // Starts at -1 so the first non-comment line gets number 0; it counts every
            // non-comment line, including ones DodajWiersz later rejects.
            int liczbaWierszy = -1;

            while (!teSR.EndOfStream)
            {
                string wiersz = teSR.ReadLine();
                // Each separator character splits on its own, so with the default "\t;" both a tab
                // and a semicolon end a field, and two separators in a row give an empty field.
                string[] podzielonyWiersz = wiersz.Split(znakiSeparacji.ToCharArray());
                int dlWiersza = podzielonyWiersz.Length;
                // An empty line splits into a single empty field, so dlWiersza drops to 0 and
                // DodajWiersz rejects the row.
                if (podzielonyWiersz[(dlWiersza - 1)] == String.Empty) { dlWiersza--; } //Jeśli ostatni znak pliku TXT jest Separatorem.
                string[] wierszBezPustych = new string[dlWiersza];
                int liczbaNiepustych = 0;

                // Only the first field is tested for the marker; with an empty marker every line
                // counts as a comment, so nothing is read as data.
                if (!(podzielonyWiersz[0].StartsWith(znakKomentarza)))
                {
                    liczbaWierszy++;

                    // Non-empty fields are packed to the front and the unused tail stays null.
                    // Example: "a;;b;" splits to a,"",b,"", dlWiersza is 3 and wierszBezPustych
                    // becomes a,b,null.
                    for (int i = 0; i < dlWiersza; i++)
                    {
                        if (podzielonyWiersz[i] != String.Empty)
                        {
                            wierszBezPustych[liczbaNiepustych] = podzielonyWiersz[i];
                            liczbaNiepustych++;
                        }                        
                    }

                    string[] wierszPomocniczy = new string[liczbaNiepustych];
                    // Przepisz returns all dlWiersza slots, not just the non-empty ones, so the
                    // row keeps its full width; in the example DodajWiersz turns the null into
                    // "NULL", giving a,b,NULL.
                    wierszPomocniczy = Przepisz(wierszBezPustych, liczbaNiepustych);
                    DodajWiersz(wierszPomocniczy, liczbaWierszy);
                }
                else
                {
                    // A later name line replaces an earlier one; empty fields are skipped, so
                    // names shift left past a gap just as data cells do.
                    if (podzielonyWiersz[0].StartsWith(znakKomentarza + "nazwa")) //Czyta na razie tylko typy i nazwy kolumn.
                    {
                        nazwyKolumn.Clear();
                        for (int i = 1; i < dlWiersza; i++)
                        {
                            if (podzielonyWiersz[i] != String.Empty)
                            {
                                nazwyKolumn.Add(podzielonyWiersz[i]);
                            }
                        }
                    }

                    // Unlike names, empty type fields are not skipped: each field after the first
                    // adds one entry, and any text other than the four listed spellings, an empty
                    // field included, maps to the String entry.
                    if (podzielonyWiersz[0].StartsWith(znakKomentarza + "typ")) //Współdzieli algorytm, aczkolwiek to nie jest DRY.
                    {
                        typyKolumn.Clear();
                        for (int i = 1; i < dlWiersza; i++)
                        {
                            switch (podzielonyWiersz[i])
                            {
                                case "Int32":
                                case "int":
                                    // Type.GetType returns null when it cannot resolve the name;
                                    // ZapiszTabeleDoPliku checks the first entry for null before
                                    // writing the type line.
                                    typyKolumn.Add(Type.GetType("System.Int32, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
                                    break;
                                case "Double":
                                case "double":
                                    typyKolumn.Add(Type.GetType("System.Double, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
                                    break;
                                default:
                                    typyKolumn.Add(Type.GetType("System.String, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
                                    break;
                            }
                        }
                    }
                }
            }

            teSR.Close();
            teFS.Close();
        }

        //Zwraca tabelę posortowaną wybranym funkcyjnym sortownikiem dla wybranej kolumny.
		public List<List<String>> Sortuj(Func<string, int> sortownik, int numerKolumny)
		{
            // Each helper holds a copy of the row and its precomputed key, so sortownik runs once
            // per row and the returned rows do not share storage with tabela.
            List<PSortowanie> tabelaPomocnicza = new List<PSortowanie>();
            List<List<String>> tabelaUporzadkowana = new List<List<string>>();

            // numerKolumny must be a valid index in every row, or indexing throws.
            for (int i = 0; i < iloscRekordow; i++)
            {
                tabelaPomocnicza.Add(new PSortowanie(tabela[i], sortownik(tabela[i][numerKolumny])));
            }

            // Exchange sort into ascending key order: slot i is compared with every later j and
            // swapped when its key is larger. Example keys 3,1,2: i=0 swaps with 1 giving 1,3,2;
            // i=1 swaps 3 and 2 giving 1,2,3. Rows with equal keys may change order.
            for (int i = 0; i < tabelaPomocnicza.Count; i++)
            {
                for (int j = i + 1; j < tabelaPomocnicza.Count; j++)
			    {
                    if (tabelaPomocnicza[i].wartosc > tabelaPomocnicza[j].wartosc)
                    {
                        PSortowanie pomocnicza = new PSortowanie(tabelaPomocnicza[i]);
                        tabelaPomocnicza[i] = tabelaPomocnicza[j];
                        tabelaPomocnicza[j] = pomocnicza;
                    }
			    }
            }

            for (int i = 0; i < tabelaPomocnicza.Count; i++)
            {
                tabelaUporzadkowana.Add(tabelaPomocnicza[i].dana);
            }
            
            return tabelaUporzadkowana;
		}

        //Metoda sortująca dane, na podstawie wybranej kolumny
        public List<List<String>> Sortuj(Func<string, string, int> sortownik, int numerKolumny)
        {
            // Sorts this instance's tabela into a new list; tabela itself keeps its order.
            return Sortuj(sortownik, numerKolumny, this.tabela);
        }

        //Metoda sortująca podaną tabelę na podstawie wybranej kolumny
        public static List<List<string>> Sortuj(Func<string, string, int> sortownik, int numerKolumny, List<List<string>> tabelaDanych)
        {
            List<List<string>> tabelaUporzadkowana = new List<List<string>>();
            // The list is copied so tabelaDanych keeps its order, but at first it holds the same
            // row objects.
            for (int i = 0; i < tabelaDanych.Count; i++)
            {
                tabelaUporzadkowana.Add(tabelaDanych[i]);
            }

            for (int i = 0; i < tabelaUporzadkowana.Count; i++)
            {
                for (int j = i + 1; j < tabelaUporzadkowana.Count; j++)
                {
                    // sortownik follows the usual comparer sign: a positive result puts the first
                    // value after the second, giving ascending order.
                    if (sortownik(tabelaUporzadkowana[i][numerKolumny], tabelaUporzadkowana[j][numerKolumny]) > 0)
                    {
                        // The row moved to slot j is a fresh copy while the one moved to slot i is
                        // the original object, so whether a returned row shares storage with
                        // tabelaDanych depends on the swaps made.
                        List<string> pomocnicza = new List<string>(tabelaUporzadkowana[i]);
                        tabelaUporzadkowana[i] = tabelaUporzadkowana[j];
                        tabelaUporzadkowana[j] = pomocnicza;
                    }
                }
            }

            return tabelaUporzadkowana;
        }

        public List<List<string>> Sortuj(Func<string, string, int> sortownik, string nazwaKolumny, List<List<string>> tabelaDanych)
        {
            // The name is looked up in this instance's nazwyKolumn even when tabelaDanych comes
            // from elsewhere; an unknown name gives index -1, which throws once two rows are
            // compared.
            return Sortuj(sortownik, nazwyKolumn.FindIndex(c => c == nazwaKolumny), tabelaDanych);
        }

        //Zwraca tabelę odfiltrowaną wybranym funkcyjnym filtrem dla wybranej kolumny.
        public List<List<String>> Filtruj(Func<string, bool> filtr, int numerKolumny)
        {
            // Replaced on each call, so NumeryWierszy describes only the latest filter call.
            numeryWierszy = new List<int>();
            List<List<String>> tabelaOdfiltrowana = new List<List<string>>();
            for (int i = 0; i < tabela.Count; i++)
            {
                // Returned rows are the same list objects as in tabela, so changing a cell in the
                // result changes the table.
                if (filtr(tabela[i][numerKolumny]))
                {
                    tabelaOdfiltrowana.Add(tabela[i]);
                    numeryWierszy.Add(i);
                }
            }

            return tabelaOdfiltrowana;
        }
        
        //Świeżujący filtr dla String;
        public List<List<String>> Filtruj(Func<string, bool> filtr, string nazwaKolumny)
        {
            // FindIndex yields -1 for an unknown name, and indexing a row with -1 then throws at
            // the first row.
            return Filtruj(filtr, nazwyKolumn.FindIndex(c => (c == nazwaKolumny)));
        }

        //Filtr dla Int32
        public List<List<String>> Filtruj(Func<string, int, bool> filtr, int numerKolumny, int zmienna)
        {
            numeryWierszy = new List<int>();
            List<List<String>> tabelaOdfiltrowana = new List<List<string>>();
            for (int i = 0; i < tabela.Count; i++)
            {
                // "NULL" is the placeholder DodajWiersz stores for missing cells, so such cells
                // are never passed to filtr and never match.
                if (tabela[i][numerKolumny] != "NULL")
                {
                    if (filtr(tabela[i][numerKolumny], zmienna))
                    {
                        tabelaOdfiltrowana.Add(tabela[i]);
                        numeryWierszy.Add(i);
                    }
                }
                
            }

            return tabelaOdfiltrowana;
        }

        //Filtr dla Int32 XD
        public List<List<String>> Filtruj(Func<string, int, bool> filtr, string nazwaKolumny, int zmienna)
        {
            return Filtruj(filtr, nazwyKolumn.FindIndex(c => (c == nazwaKolumny)), zmienna);
        }

        //Filtr dla Double ( paprażony Int32 )
        public List<List<String>> Filtruj(Func<string, double, bool> filtr, int numerKolumny, double zmienna)
        {
            // Same steps as the Int32 overload, with a double handed to filtr.
            numeryWierszy = new List<int>();
            List<List<String>> tabelaOdfiltrowana = new List<List<string>>();
            for (int i = 0; i < tabela.Count; i++)
            {
                if (tabela[i][numerKolumny] != "NULL")
                {
                    if (filtr(tabela[i][numerKolumny], zmienna))
                    {
                        tabelaOdfiltrowana.Add(tabela[i]);
                        numeryWierszy.Add(i);
                    }
                }

            }

            return tabelaOdfiltrowana;
        }

        //Filtr dla Double XD ( spaghetti Int32 )
        public List<List<String>> Filtruj(Func<string, double, bool> filtr, string nazwaKolumny, double zmienna)
        {
            return Filtruj(filtr, nazwyKolumn.FindIndex(c => c == nazwaKolumny), zmienna);
        }

        //Dodaje wiersz do pliku i tabeli.
        public void DodajWiersz(List<string> wiersz)
        {
            StringBuilder wierszDoZapisaniaX = new StringBuilder();

            for (int i = 0; i < iloscKolumn; i++)
            {
                // Only the first iloscKolumn values are written, each followed by the first
                // separator character; a shorter list throws before tabela or the file changes.
                wierszDoZapisaniaX.Append(wiersz[i] + znakiSeparacji[0]);
            }

            // FileMode.Append creates the file if it is missing and otherwise writes after its
            // current end.
            FileStream pisarzFS = new FileStream(sciezka, FileMode.Append);
            StreamWriter pisarzSW = new StreamWriter(pisarzFS);

            // The caller's list object itself is stored, not a copy, and it keeps any values past
            // iloscKolumn in memory even though the file gets only the first iloscKolumn.
            tabela.Add(wiersz);
            iloscRekordow = tabela.Count;
            pisarzSW.WriteLine(wierszDoZapisaniaX.ToString());

            pisarzSW.Close();
            pisarzFS.Close();
        }

        //Podmienia wiersz
        public int AktualizujWiersz(List<string> wiersz, Func<string, bool> filtr, int numerKolumny )
        {
            // Only each match's numer is used, so the update applies to every row whose cell in
            // numerKolumny passes filtr.
            List<Update> listaUpdate = FiltrujWewnętrzny(filtr, numerKolumny);
            foreach (var item in listaUpdate)
            {
                AktualizacjaWiersza(item.numer, wiersz);
            }
            // Rewrites the whole file once all matches are updated; the count of matched rows is
            // returned even if no cell actually changed.
            ZapiszTabeleDoPliku(sciezka);
            return listaUpdate.Count;
        }

        //Podmienia wiersz za pomocą listy indeksów
        public int AktualizujWiersz(List<string> wiersz, List<int> numeryWierszy)
        {
            // Indices usually come from NumeryWierszy after Filtruj; nothing is written here, so
            // ZapiszZmianyWTabeli must follow to keep the change in the file.
            for (int i = 0; i < numeryWierszy.Count; i++)
            {
                AktualizacjaWiersza(numeryWierszy[i], wiersz);
            }
            return numeryWierszy.Count;
        }
        
        //Pobiera wiersz na podstawie numeru w tabeli.
        public List<string> PobierzWiersz(int numer)
        {
            // Returns the stored row itself, so edits to it change tabela but reach the file only
            // on the next save.
            return tabela[numer];
        }

        //Nadpisuje plik na podstawie bieżącej wersji tabeli.
        public void ZapiszZmianyWTabeli()
        {
            ZapiszTabeleDoPliku(sciezka);
        }

        //Tworzy slownik, kluczem jest sklejka wartości wiersza, a wartością lista numerów wierszy.
        public Dictionary<string, List<int>> PobierzHashDanych()
        {
            Dictionary<string, List<int>> hashDanych = new Dictionary<string, List<int>>(tabela.Count);
            for (int i = 0; i < tabela.Count; i++)
            {
                string klucz = String.Empty;
                for (int j = 0; j < tabela[i].Count; j++)
                {
                    // Cells are joined with nothing between them, so rows ab,c and a,bc both get
                    // key "abc" and share one list.
                    klucz += tabela[i][j];
                }
                if (hashDanych.ContainsKey(klucz) )
                {
                    // Indices are added in table order, so each list is ascending, and a list with
                    // more than one entry marks rows whose joined text is identical.
                    hashDanych[klucz].Add(i);
                }
                else
                {
                    List<int> listaKluczy = new List<int>();
                    listaKluczy.Add(i);
                    hashDanych.Add(klucz, listaKluczy);
                }
                
            }
            return hashDanych;
        }

        //Usuwa pasujące rekordy z tabeli
        public int UsunZTabeli(List<int> numeryWierszy)
        {
            // Sorts the caller's list in place. Ascending order lets each removal subtract i,
            // because the i earlier removals shifted later rows down by i. Example 5,2 becomes
            // 2,5: remove 2, then 5-1=4, which is the original row 5.
            numeryWierszy.Sort();
            for (int i = 0; i < numeryWierszy.Count; i++)
            {
                // Indices must be distinct and in range; a repeated index, as in 2,2, removes
                // original rows 2 and 1.
                tabela.RemoveAt(numeryWierszy[i] - i);
            }
            // The file is not changed here; ZapiszZmianyWTabeli writes the shortened table.
            this.iloscRekordow -= numeryWierszy.Count;
            return numeryWierszy.Count;
        }

        //Metoda dodająca wiersz z utworzonej wcześniej tablicy do tabeli.
        //Pierwszy dodany wiersz ustala ilość kolumn.
        private void DodajWiersz(string[] tablica, int numerWiersza)
        {
            // The first accepted data row fixes the column count; later rows of any other length
            // are silently skipped, and so is a row with no fields, such as a blank line.
            if(iloscKolumn == 0)
            {
                iloscKolumn = tablica.Length;
            }

            if (tablica.Length == iloscKolumn && iloscKolumn > 0)
            {
                List<string> wiersz = new List<string>(tablica.Length);
                for (int i = 0; i < tablica.Length; i++)
                {
                    if (String.IsNullOrEmpty(tablica[i]))
                    {
                        // Null slots come from the tail left after packing non-empty fields; they
                        // become "NULL", which the numeric filters skip.
                        wiersz.Add("NULL");
                    }
                    else
                        wiersz.Add(tablica[i]);
                }
                tabela.Add(wiersz);
                iloscRekordow = tabela.Count;
            }
        }

        //Wewnętrzna wersja metody filtrującej tabelę, mianowicie zwraca obiekt z informacją o numerze wiersza.
        private List<Update> FiltrujWewnętrzny(Func<string, bool> filtr, int numerKolumny)
        {
            List<Update> wierszeOdfiltrowane = new List<Update>();
            for (int i = 0; i < tabela.Count; i++)
            {
                if (filtr(tabela[i][numerKolumny]))
                {
                    wierszeOdfiltrowane.Add(new Update(tabela[i], i ) );
                }
            }

            return wierszeOdfiltrowane;
        }

        //Wewnętrzny algorytm metody aktualizującej wiersz w tabeli.
        private void AktualizacjaWiersza(int numerWiersza, List<string> dane)
        {
            // An empty string in dane leaves that cell unchanged. Example: row a,b,c with dane
            // "",x gives a,x,c. dane may be shorter than the row but not longer, or indexing
            // throws.
            for (int i = 0; i < dane.Count; i++)
            {
                if (dane[i] != String.Empty)
                    tabela[numerWiersza][i] = dane[i];
            }
        }

        //Zapisuje bieżąco tabelę do pliku.
        private void ZapiszTabeleDoPliku(string sciezka)
        {
            // FileMode.Create truncates an existing file, so names, types and rows are written out
            // in full.
            FileStream pisarzFS = new FileStream(sciezka, FileMode.Create);
            StreamWriter pisarzSW = new StreamWriter(pisarzFS);
            StringBuilder wierszNazwy = new StringBuilder(znakKomentarza);
            StringBuilder wierszTypy = new StringBuilder(znakKomentarza);
            StringBuilder wierszRekordu;

            // Written files use only the first separator character and end every line with it,
            // which the reader's trailing-empty rule accepts.
            // Only the names and types that the file had are written, up to the column count.
            wierszNazwy.Append("nazwa" + znakiSeparacji[0]);
            for (int i = 0; i < iloscKolumn && i < nazwyKolumn.Count; i++)
            {
                wierszNazwy.Append(nazwyKolumn[i] + znakiSeparacji[0]);
            }

            // The name line is written even with no names, as the marker followed by "nazwa" and
            // one separator.
            pisarzSW.WriteLine(wierszNazwy.ToString());

            // The type line is left out when there are no types or the first one did not resolve.
            if (typyKolumn.Count > 0 && typyKolumn[0] != null)
            {
                wierszTypy.Append("typ" + znakiSeparacji[0]);
                for (int i = 0; i < iloscKolumn && i < typyKolumn.Count; i++)
                {
                    // Type.Name gives Int32, Double or String, which the reader's switch accepts,
                    // so types survive a save and reload.
                    wierszTypy.Append(typyKolumn[i].Name + znakiSeparacji[0]);
                }
                pisarzSW.WriteLine(wierszTypy.ToString());
            }

            // Writes rows 0 to iloscRekordow-1 and only the first iloscKolumn cells of each.
            for (int i = 0; i < iloscRekordow; i++)
            {
                wierszRekordu = new StringBuilder();
                for (int j = 0; j < iloscKolumn; j++)
                {
                    wierszRekordu.Append(tabela[i][j] + znakiSeparacji[0]);
                }

                pisarzSW.WriteLine(wierszRekordu.ToString());
            }

            pisarzSW.Close();
            pisarzFS.Close();


        }

        //Metoda służąca do przepisywania tablicy, aczkolwiek nie jest idealna do zastosowań ogólnych.
        private string[] Przepisz(string[] tab, int ile)
        {
            // Returns at least tab.Length slots, so at the load site, where ile counts non-empty
            // fields, the whole array including its null tail is copied; an ile larger than
            // tab.Length makes the loop read past tab and throw.
            if (tab.Length > ile)
                ile = tab.Length;
            string[] tablica = new string[ile];
            for (int i = 0; i < ile; i++)
                tablica[i] = tab[i];

            return tablica;
        }
    }

    //Do specyficznej metody sortującej
    class PSortowanie
    {
        /// <summary>
        /// Pairs a copied row with its integer sort key; the copy constructor copies the row again,
        /// so each swap in Sortuj creates a new list.
        /// </summary>
        public List<string> dana;
        public int wartosc;

        public PSortowanie(List<string> zrodlo, int waznosc)
        {
            dana = new List<string>(zrodlo);
            wartosc = waznosc;
        }

        public PSortowanie(PSortowanie oryginal)
        {
            dana = new List<string>(oryginal.dana);
            wartosc = oryginal.wartosc;
        }

    }

    //Klasa pomocnicza uaktualniacza tabeli
    class Update
    {
        /// <summary>
        /// Holds a copy of a matched row and its index in tabela at filter time; the index refers
        /// to tabela as it was then.
        /// </summary>
        public List<string> dana;
        public int numer;

        public Update(List<string> zrodlo, int numerWiersza )
        {
            dana = new List<string>(zrodlo);
            numer = numerWiersza;
        }
    }

    //Interfejs obsługujący część obiektów odwzorowujących tabele z bazy ( klasy ).
    public interface ILinqToTxt
    {
        string MapowanieKolumn(string nazwaWlasnosci);

        void UstawWartoscPola(string nazwaKolumny, object dane);

        string NazwaTabeli { get; }
    }
}
