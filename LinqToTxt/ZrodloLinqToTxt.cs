using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Velmelio;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Data.Linq.Mapping;

namespace LinqToTxt
{
    /// <summary>
    /// Klasa ZrodloLinqToTxt reprezentująca źródło danych dostarczające kolekcji do odpytywania.
    /// </summary>
    /// <typeparam name="T">Typ zwracany przez metodę Execute</typeparam>
    public class ZrodloLinqToTxt<T> : IQueryProvider
    {
        /// <summary>
        /// Backing table for every query, insert, delete and update made through this provider; all
        /// row numbers below index into its current rows.
        /// </summary>
        private PlikTekstowy dane;
        public Dictionary<Expression, List<int>> NumeryWybranychWierszy
        {
            get { return numeryWybranychWierszy; }
        }
        /// <summary>
        /// Cache keyed by expression tree: each execution of an expression stores its row
        /// numbers, replacing those of an earlier execution of the same expression instance.
        /// </summary>
        private Dictionary<Expression, List<int>> numeryWybranychWierszy = new Dictionary<Expression, List<int>>();  //przechowuje numery wierszy wybranych przez wyrażenie

        /// <summary>
        /// Konstruktor klasy ZrodloLinqToTxt dostarczającej źródło danych dla zapytania Linq. 
        /// </summary>
        /// <param name="ścieżka">Ścieżka pliku txt z danymi.</param>
        /// <param name="znakKomentarza">String komentarza, domyślnie #.</param>
        /// <param name="znakiSeparacji">Znaki separacji, domyślnie "tabulator i średnik".</param>
        public ZrodloLinqToTxt(string ścieżka,string znakKomentarza="#",string znakiSeparacji="\t;")
        {
            dane = new PlikTekstowy(ścieżka, znakKomentarza, znakiSeparacji);
        }
        /// <summary>
        /// Metoda uruchamiająca wyrażenie Linq na danych pliku txt.
        /// </summary>
        /// <param name="expression">Drzewo wyrażenia lambda.</param>
        /// <returns>IEnumerable kolekcji</returns>
        public IEnumerable<T> Execute(Expression expression)
        {
            // Exactly one of three mappings is chosen from T: a raw List<string> per row, an
            // ILinqToTxt implementation, or otherwise properties marked with ColumnAttribute.
            // Insert, Delete and Update dispatch the same way.
            if (typeof(T) == typeof(List<string>))
                return (IEnumerable<T>) ExecuteLista(expression);
            else if (typeof(ILinqToTxt).IsAssignableFrom(typeof(T)))
                return ExecuteInterfejs(expression);
            return ExecuteAtrybuty(expression);
        }
        /// <summary>
        /// Metoda uruchamiająca wyrażenie Linq na danych pliku txt w przypadku typu List string jako klasy zapytania.
        /// </summary>
        /// <param name="expression">Drzewo wyrażenia lambda.</param>
        /// <returns>IEnumerable kolekcji</returns>
        private List<List<string>> ExecuteLista(Expression expression)
        {
            AnalizatorZapytania analizator = new AnalizatorZapytania(expression);

            // Passing true makes PobierzDane treat each filter's NazwaWłasności as a numeric
            // column index rather than a property name.
            List<List<string>> tabela = PobierzDane(analizator,true,expression);
            // A value of -1 means the query has no ordering; any other value is the column index
            // to sort by, using ordinal string comparison.
            if (analizator.sortowanie != -1)
                tabela = PlikTekstowy.Sortuj((c, b) => c.CompareTo(b), analizator.sortowanie, tabela);

            return tabela;
        }
        /// <summary>
        /// Metoda uruchamiająca wyrażenie Linq na danych pliku txt w przypadku zdefiniowanego interfejsu.
        /// </summary>
        /// <param name="expression">Drzewo wyrażenia lambda.</param>
        /// <returns>IEnumerable kolekcji</returns>
        private List<T> ExecuteInterfejs(Expression expression)
        {
            //sprawdza czy klasa posiada bezargumentowy konstruktor
            if (typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null) == null)
                throw new NullReferenceException("Klasa encji musi posiadać bezargumentowy konstruktor.");

            //analiza podanego wyrażenia
            AnalizatorZapytania analizator = new AnalizatorZapytania(expression);

            // Cell j of a result row is assigned to the entity under the file's column name j, so
            // every row must keep the file's column order.
            List<string> nazwyKolumn = dane.NazwyKolumn; //nazwy kolumn w tabeli w właściwości clasy encji
            Dictionary<string, string> mapowanieWłasności = new Dictionary<string, string>();
            Dictionary<string, string> reverseMapowanieWłasności = new Dictionary<string, string>();

            //tworzy tymczasową klasę w celu wywołania metody określającej mapowanie
            T temp = (T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null);
       
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            //sprawdza czy kolumny tabeli są w klasie klasy encji
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                // An empty string from MapowanieKolumn means the property is not tied to any
                // column. Two properties mapped to the same column make Add throw on the duplicate
                // key.
                if (((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name) != string.Empty)
                {
                    mapowanieWłasności.Add(((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name), wlasnosci[i].Name);
                    reverseMapowanieWłasności.Add(wlasnosci[i].Name, ((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name));
                }
            }
            // Each filter is rewritten from a property name to its column name before filtering. A
            // filtered property with no mapping makes the dictionary lookup throw
            // KeyNotFoundException.
            for (int i = 0; i < analizator.filtracja.Count; i++)
                analizator.filtracja[i].NazwaKolumny = reverseMapowanieWłasności[analizator.filtracja[i].NazwaWłasności];

            // Passing false makes filters match by column name rather than by index.
            List < List<string>> wynik = PobierzDane(analizator,false,expression);

            //sortuje względem podanej kolumny
            if(analizator.sortowanieNazwa!=string.Empty)
                if (reverseMapowanieWłasności.ContainsKey(analizator.sortowanieNazwa))
                    wynik = dane.Sortuj((c, b) => c.CompareTo(b), reverseMapowanieWłasności[analizator.sortowanieNazwa], wynik);
            
            //tworzy encje typu T
            
            List<T> encje = new List<T>();
            // One new instance is built for each result row, and the entity itself decides through
            // UstawWartoscPola how to store each raw string.
            for(int i=0;i<wynik.Count;i++)
            {
                encje.Add((T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null));
                for (int j = 0; j < wynik[i].Count; j++)
                {
                    ((ILinqToTxt)encje[i]).UstawWartoscPola(nazwyKolumn[j], wynik[i][j]);
                }  
            }
            return encje;
        }
        /// <summary>
        /// Metoda uruchamiająca wyrażenie Linq na danych pliku txt w przypadku zdefiniowanych dla klasy atrybutów.
        /// </summary>
        /// <param name="expression">Drzewo wyrażenia lambda.</param>
        /// <returns>IEnumerable kolekcji</returns>
        private List<T> ExecuteAtrybuty(Expression expression)
        {
            //sprawdza czy klasa posiada bezargumentowy konstruktor
            if(typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null) == null)
                throw new NullReferenceException("Klasa encji musi posiadać bezargumentowy konstruktor.");

            AnalizatorZapytania analizator = new AnalizatorZapytania(expression);
            // Column names come from the file, and every ColumnAttribute name is validated against
            // this list before it is used.
            List<string> nazwyKolumn = dane.NazwyKolumn;
            int iloscKolumn = nazwyKolumn.Count;
            // The two maps are inverses: column to property for building entities, and property to
            // column for filters and ordering. A column named by two properties makes Add throw.
            Dictionary<string, string> mapowanieKolumnNaWłasności = new Dictionary<string, string>(iloscKolumn);
            Dictionary<string, string> mapowanieWłasnościNaKolumny = new Dictionary<string, string>(iloscKolumn);
            // Stays false only when no public property carries ColumnAttribute, which is rejected
            // below.
            bool czyJest = false;
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                // Only the first ColumnAttribute found is used, including attributes inherited
                // from a base type.
                ColumnAttribute atrybut = wlasnosci[i].GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                if (atrybut != null)
                {
                    //sprawdza czy w define klasy nie ma kolumn których nie ma w txt'cie
                    if (!nazwyKolumn.Exists((c) => c == atrybut.Name))
                        throw new NotSupportedException("Klasa mapuje własność " + wlasnosci[i].Name + " na kolumne : " + atrybut.Name + " której nie ma w tabeli.");
                    //mapuje nazwy kolumn na właściwości używając atrybutu kolumny
                    mapowanieKolumnNaWłasności.Add(atrybut.Name, wlasnosci[i].Name);
                    mapowanieWłasnościNaKolumny.Add(wlasnosci[i].Name,atrybut.Name);
                    czyJest = true;
                }
            }
            // At least one mapped property is required; otherwise every entity would come back
            // empty.
            if(!czyJest)
                throw new NotSupportedException("Żadne pole lub własność nie ma zdefiniowanego atrybutu kolumny.");

            // A filter on a property without ColumnAttribute fails here with KeyNotFoundException.
            for (int i = 0; i < analizator.filtracja.Count; i++)
                analizator.filtracja[i].NazwaKolumny = mapowanieWłasnościNaKolumny[analizator.filtracja[i].NazwaWłasności];

            // Ordering happens after filtering, so only the rows that remain are sorted.
            List<List<string>> wynik = PobierzDane(analizator,false,expression);

            //sortuje względem podanej kolumny
            if(analizator.sortowanieNazwa!=string.Empty)
                if (mapowanieWłasnościNaKolumny.ContainsKey(analizator.sortowanieNazwa))
                    wynik = dane.Sortuj((c, b) => c.CompareTo(b), mapowanieWłasnościNaKolumny[analizator.sortowanieNazwa], wynik);

            // Unmapped columns are skipped, and each mapped cell is converted to the property's
            // type, chosen by the type's short name.
            List<T> encje = new List<T>();
            for (int i = 0; i < wynik.Count; i++)
            {
                encje.Add((T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null));
                for (int j = 0; j < wynik[i].Count; j++)
                {
                    // Columns in the file that no property maps are ignored rather than rejected.
                    if (mapowanieKolumnNaWłasności.ContainsKey(nazwyKolumn[j]))
                    {
                        // Only the exact types String, Int16, Int32, Int64 and Double are handled.
                        // A nullable or any other type falls through to the NotSupportedException
                        // below.
                        string pole = typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).PropertyType.Name;
                        switch(pole)
                        {
                            case "String": 
                                typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], wynik[i][j], null);
                                break;
                            case "Int16":
                                short temp1;
                                // A cell that fails to parse, such as "NULL" or an empty string,
                                // is stored as the type's MinValue rather than raising an error.
                                // For example, "abc" in an Int32 column becomes -2147483648.
                                if (!short.TryParse(wynik[i][j], out temp1))
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], short.MinValue, null);
                                else
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], short.Parse(wynik[i][j]), null);
                                break;
                            case "Int32":
                                int temp2;
                                if (!int.TryParse(wynik[i][j], out temp2))
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], Int32.MinValue, null);
                                else
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], int.Parse(wynik[i][j]), null);
                                break;
                            case "Int64":
                                long temp3;
                                if (!long.TryParse(wynik[i][j], out temp3))
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], Int64.MinValue, null);
                                else
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i],long.Parse(wynik[i][j]), null);
                                break;
                            // Parsing depends on the current culture, so the decimal separator in
                            // the file must match it.
                            case "Double":
                                double temp4;
                                if (!double.TryParse(wynik[i][j], out temp4))
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], Double.MinValue, null);
                                else
                                    typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).SetValue(encje[i], double.Parse(wynik[i][j]), null);
                                break;
                            default:
                                throw new NotSupportedException("Typ własności: " + typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).PropertyType.Name + " nie jest obsługiwany. Obsługiwane formaty to String, Int16, Int32, Int64, Double");
                        } 
                    }

                }
            }
            return encje;
        }
        /// <summary>
        /// Funkcja zwracająca pojedyncze wystąpienia danych dla "Or".
        /// </summary>
        /// <param name="tabela">Lista list ze słowami w wierszach tabeli.</param>
        /// <returns>Lista list ze słacymi pojedyncze wiersze.</returns>
        private List<List<string>> Distinct(List<List<string>> tabela)
        {
            // The key is all cells of a row, each followed by a NUL character, so rows ["ab","c"]
            // and ["a","bc"] get different keys.
            Dictionary<string, int> hash = new Dictionary<string, int>();
            List<List<string>> wynik = new List<List<string>>();
            for(int i=0;i<tabela.Count;i++)
            {
            	string temp = string.Empty;
                	for (int j = 0; j < tabela[i].Count; j++)
                    		temp += tabela[i][j] + "\0";
                
                	//dodaje element tylko jeżeli nie istnieje already
                	if (!hash.ContainsKey(temp))
                	{	
				wynik.Add(tabela[i]);
                    		hash.Add(temp, i);
                	}
            }
            return wynik;
        }
        /// <summary>
        /// Metoda dostarczająca warunku "Or" dla zapytania. 
        /// </summary>
        /// <param name="tabela">Lista list ze słowami po przefiltrowaniu.</param>
        /// <returns>Wynik wykonania wyrażenia "Or".</returns>
        private List<List<string>> WarunekOr(List<List<string>> tabela)
        {
            // For row contents, the caller has already appended both operands, so "Or" reduces to
            // removing duplicates.
            return Distinct(tabela);
        }
        /// <summary>
        /// Przeciążona metoda dostarczająca warunku "Or" dla zapytania. 
        /// </summary>
        /// <param name="pierwsza">Lista id wierszy w tabeli przed operacją.</param>
        /// <param name="druga">Lista ids wierszy w tabeli po operacji zapytania.</param>
        /// <returns>Wynik wykonania wyrażenia "Or".</returns>
        private List<int> WarunekOr(List<int> pierwsza,List<int> druga)
        {
            #region szybki Sort
            // Both lists are sorted in place, which also reorders the lists the caller keeps in
            // listaListWierszy.
            pierwsza.Sort();
            druga.Sort();
            #endregion
         
            List<int> wynik = new List<int>();
            // The result is every number from the first list followed by the numbers from the
            // second that it did not already hold. For example, [1,3] and [2,3] give [1,3,2]. The
            // membership test is linear, so this is quadratic in the list sizes.
            wynik.AddRange(pierwsza);
            for (int i = 0; i < druga.Count; i++)
            {
                if (!wynik.Exists((c) => c == druga[i]))
                    wynik.Add(druga[i]);
            }
            return wynik;
        }
        /// <summary>
        /// Metoda dostarczająca warunku "And" dla zapytania. 
        /// <param name="wielkośćPierwszejTabeli">Lista id wierszy w tabeli przed operacją.</param>
        /// </summary>
        /// <param name="tabela">Lista ids wierszy w tabeli po operacji zapytania.</param>
        /// <returns>Wynik wykonania wyrażenia "And".</returns>
        private List<List<string>> WarunekAnd(List<List<string>> tabela,int wielkośćPierwszejTabeli)
        {
            Dictionary<string, int> hash = new Dictionary<string, int>();
            List<List<string>> wynik = new List<List<string>>();
            // Builds a key for each row of the first operand. Duplicates keep the index of their
            // first occurrence.
            for(int i=0;i<wielkośćPierwszejTabeli;i++)
            {
                string temp = string.Empty;
                for (int j = 0; j < tabela[i].Count; j++)
                    temp += tabela[i][j] + "\0";
                if (!hash.ContainsKey(temp))
                    hash.Add(temp,i);
            }
             // A row from the second operand is kept only if its key was first seen in the first
             // operand. A key first seen in this part is recorded with an index at or above the
             // boundary, so a later duplicate of it is not kept.
             for(int i=wielkośćPierwszejTabeli;i<tabela.Count;i++)
            {
                string temp = string.Empty;
                for (int j = 0; j < tabela[i].Count; j++)
                    temp += tabela[i][j] + "\0";

                // A row repeated in the second operand that also exists in the first is added once
                // for each repeat.
                if(hash.ContainsKey(temp))
                {
                    if(hash[temp]<wielkośćPierwszejTabeli)
                        wynik.Add(tabela[i]);
                }
                else
                    hash.Add(temp, i);
            }
            return wynik;
        }
        /// <summary>
        /// Przeciążona metoda dostarczająca warunku "And" dla zapytania. 
        /// </summary>
        /// <param name="pierwsza">Lista ids wierszy w tabeli przed operacją.</param>
        /// <param name="druga">Lista ids wierszy w tabeli po operacji zapytania.</param>
        /// <returns>Wynik wykonania wyrażenia "And".</returns>
        private List<int> WarunekAnd(List<int> pierwsza,List<int> druga)
        {
            #region szybki Sort
            pierwsza.Sort();
            druga.Sort();
            #endregion
            List<int> wynik = new List<int>();
            // Merge-style intersection: the scan of the second list resumes where the previous
            // match stopped, which is valid only because both lists were sorted above.
            int wskaźnik = 0;  //linear searching
            for (int i = 0; i < pierwsza.Count; i++)
            {
                for (int j = wskaźnik; j < druga.Count; j++)
                {
                    // Stopping at the first larger value and resuming from that same position lets
                    // the next, larger value of the first list start its search there. For
                    // example, [2,5] with [1,2,4,5] gives [2,5].
                    if (pierwsza[i] < druga[j])
                    {
                        wskaźnik = j;
                        break;
                    }
                    else if (pierwsza[i] == druga[j])
                    {
                        // The pointer stays on the matched element, so a duplicate in the first
                        // list matches it again.
                        wskaźnik = j;
                        wynik.Add(pierwsza[i]);
                        break;
                    }

                }
            }
            return wynik;
        }
        /// <summary>
        /// Metoda sterująca filtrowaniem danych w zależności od warunków zapytania.
        /// </summary>
        /// <param name="czyListaString">Czy zapytanie dotyczy klasy List string, jeżeli tak dane są filtrowane na podstawie numeru kolumny, a nie nazwy.</param>
        /// <param name="analizator">Wcześniej stworzona classa analizy zapytania.</param>
        /// <returns>Twzrozona po filtrowaniu tabela danych.</returns>
        private List<List<string>> PobierzDane(AnalizatorZapytania analizator,bool czyListaString,Expression exp)
        {
            // Without any And/Or conditions, the whole table is returned and every row number is
            // recorded. The returned list is dane.Tabela itself, not a copy.
            if (analizator.warunkiAndOr.Count == 0)
            {
                List<int> wiersze = new List<int>(dane.Tabela.Count);
                for(int i=0;i<dane.Tabela.Count;i++)
                    wiersze.Add(i);
                numeryWybranychWierszy[exp] = wiersze;
                return dane.Tabela;
            }
            else
            {
                // The three lists grow in step, one entry per condition. A combining condition
                // refers to earlier entries by their position, so conditions must be processed in
                // the analyzer's order.
                List<List<List<string>>> wynikiFiltrowania = new List<List<List<string>>>();
                // Remembers which filter entry was last used for each property, so each further
                // condition on the same property takes that property's next entry in
                // analizator.filtracja.
                Dictionary<string, int> filtracjaDistinct = new Dictionary<string, int>();  //zawiera użyte do zapytania filtrowania
                List<List<int>> listaListWierszy = new List<List<int>>();

                foreach (ElementAndOr warunek in analizator.warunkiAndOr)
                {
                    List<List<string>> wynik = new List<List<string>>();
                    List<int> wiersze = new List<int>();
                    if (warunek.drugaKolumna == -1)  //jeżeli nie ma drugiej kolumny to filtruje się względem stałej
                    {
                        int lastpos = -1;
                        if(filtracjaDistinct.ContainsKey(warunek.nazwaPierwszejKolumny))
                            lastpos = filtracjaDistinct[warunek.nazwaPierwszejKolumny];
                        // If no matching filter entry exists, FindIndex returns -1 and indexing
                        // the list with it throws.
                        int temp = analizator.filtracja.FindIndex(lastpos+1,(c) => c.NazwaWłasności == warunek.nazwaPierwszejKolumny);  //szukam kolejnego wystąpienia kolumny 
                        DaneFiltrowania dana = analizator.filtracja[temp];

                        filtracjaDistinct[warunek.nazwaPierwszejKolumny] = temp;

                        // The filter string has the form "[op]pattern". The pattern is the text
                        // after the first "]".
                        Regex regularne = new Regex(dana.WyrażenieRegularne.Substring(dana.WyrażenieRegularne.IndexOf("]") + 1));

                        try
                        {
                            // The operator is the text between the leading character and the first
                            // "]". For example, "[>=]..." gives ">=".
                            switch (dana.WyrażenieRegularne.Substring(1, dana.WyrażenieRegularne.IndexOf("]") - 1))  //przetwarza operator
                            {
                                case "==":
                                    // For List<string> queries, NazwaWłasności holds the column
                                    // number as text, so it is parsed to an int here.
                                    if (czyListaString)
                                        wynik = dane.Filtruj((c) => (regularne.IsMatch(c)), int.Parse(dana.NazwaWłasności));  //wykorzystuje Predicate do filtrowania danych 
                                    else
                                        wynik = dane.Filtruj((c) => (regularne.IsMatch(c)), dana.NazwaKolumny);
                                    break;
                                case "!==":
                                    if (czyListaString)
                                        wynik = dane.Filtruj((c) => !(regularne.IsMatch(c)), int.Parse(dana.NazwaWłasności));  //wykorzystuje Predicate do filtrowania danych 
                                    else
                                        wynik = dane.Filtruj((c) => !(regularne.IsMatch(c)), dana.NazwaKolumny);
                                    break;
                                case ">":
                                    wynik = dane.Filtruj((c,d) => (Convert.ToDouble(c) > d) ? true : false, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                case ">=":
                                    wynik = dane.Filtruj((c, d) => (Convert.ToDouble(c) >= d) ? true : false, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                case "<":
                                    wynik = dane.Filtruj((c, d) => (Convert.ToDouble(c) < d) ? true : false, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                case "<=":
                                    wynik = dane.Filtruj((c, d) => (Convert.ToDouble(c) <= d) ? true : false, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                case "=":
                                    wynik = dane.Filtruj((c, d) => (Convert.ToDouble(c) == d) ? true : false, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                case "!=":
                                    wynik = dane.Filtruj((c, d) => (Convert.ToDouble(c) == d) ? false : true, dana.NazwaKolumny, dana.Liczba);
                                    break;
                                // An unknown operator leaves wynik empty, and the row numbers from
                                // dane's most recent filtering are still appended below.
                                default:
                                    ;
                                    break;
                            }
                            // NumeryWierszy is read directly after the call to Filtruj, so it
                            // reflects the rows selected by that filter.
                            wiersze.AddRange(dane.NumeryWierszy);

                        }
                        catch
                        {
                            // The message names the column if one is known; otherwise it gives the
                            // column number used by List<string> queries. The original exception
                            // is discarded.
                            if (dana.NazwaKolumny != string.Empty)
                                throw new NotSupportedException("W bazie danych są dane niespełniające zgodności typów. Błędne dane występują w kolumnie: " + dana.NazwaKolumny);
                            else
                                throw new NotSupportedException("W bazie danych są dane niespełniające zgodności typów. Błędne dane występują w kolumnie nr: " + dana.NazwaWłasności);
                        }
                    }
                    else   //jeżeli podana jest druga kolumna filtrowania listy z poprzednich wywołań łączy się operatorem and/or
                    {
                        // Both operands' row contents are appended in order. WarunekAnd needs the
                        // first operand's count to know where the second begins.
                        wynik.AddRange(wynikiFiltrowania[warunek.pierwszaKolumna]);
                        wynik.AddRange(wynikiFiltrowania[warunek.drugaKolumna]);
                        if (warunek.czyAnd)
                            wynik = WarunekAnd(wynik, wynikiFiltrowania[warunek.pierwszaKolumna].Count);
                        else
                            wynik = WarunekOr(wynik);

                        // Row numbers are combined separately from row contents. Row contents are
                        // matched by value, so the two results can differ when the table has
                        // identical rows.
                        if (warunek.czyAnd)
                            wiersze = WarunekAnd(listaListWierszy[warunek.pierwszaKolumna], listaListWierszy[warunek.drugaKolumna]);
                        else
                            wiersze = WarunekOr(listaListWierszy[warunek.pierwszaKolumna], listaListWierszy[warunek.drugaKolumna]);
                    }
                    listaListWierszy.Add(wiersze);
                    wynikiFiltrowania.Add(wynik);
                }
               
                // The last condition's result is the whole query's result, and its row numbers are
                // cached under the expression.
                numeryWybranychWierszy[exp] = listaListWierszy[listaListWierszy.Count-1];
                return wynikiFiltrowania[wynikiFiltrowania.Count - 1];
            }    
        }
        /// <summary>
        /// Metoda dodająca wiersz do tabeli wykorzystywana w przypadku typu List<string> jako klasy zapytania.
        /// </summary>
        /// <param name="daneInsert">Dane do dodania w formie listy.</param>
        private void InsertLista(T daneInsert)
        {
            // A list longer than the table width is rejected. A shorter list is padded at the end
            // with "NULL" cells.
            if ((daneInsert as List<string>).Count > dane.IloscKolumn)
                throw new NotSupportedException("Lista musi mieć długość <= od ilość kolumn w tabeli.");
            List<string> temp = new List<string>();
            //tworzy listę danych do wstawienia na podstawie listy <= ilości kolumn
            for (int i = 0; i < (daneInsert as List<string>).Count; i++)
            {
                //podmiana pustych danych na NULL
                if ((daneInsert as List<string>)[i] != string.Empty)
                    temp.Add((daneInsert as List<string>)[i]);
                else
                    temp.Add("NULL");
            }
            for (int i = (daneInsert as List<string>).Count; i < dane.IloscKolumn; i++)
                temp.Add("NULL");
            dane.DodajWiersz(temp);
        }
        /// <summary>
        /// Metoda dodająca wiersz do tabeli wykorzystywana w przypadku zdefiniowanej implementacji ILinqToTxt.
        /// </summary>
        /// <param name="daneInsert">Dane do dodania w formie instancji danej klasy.</param>
        private void InsertInterfejs(T daneInsert)
        {
            //sprawdza czy jest konstruktor bezargumentowy
            if (typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null) == null)
                throw new NullReferenceException("Klasa encji musi posiadać bezargumentowy konstruktor.");

            // Columns of the new row are written in the file's column order, whatever the order of
            // the entity's properties.
            List<string> nazwyKolumn = dane.NazwyKolumn;
            //zawiera mapowanie source'owej nazwy kolumn do nazwy kolumn w klasie
            Dictionary<string, string> mapowanieKolumn = new Dictionary<string, string>();

            //tworzy tymczasową clasę na potrzeby wywołania nie statycznej metody z implementacji ILinQToTxt
            T temp = (T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null);
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                if (((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name) != string.Empty)
                    mapowanieKolumn.Add(((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name), wlasnosci[i].Name);
            }

            List<string> wiersz = new List<string>();
            for (int i = 0; i < dane.IloscKolumn; i++)
            {
                if (mapowanieKolumn.ContainsKey(nazwyKolumn[i]))
                {
                    if (!typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[i]]).CanRead)
                        throw new NotSupportedException("Wszystkie properties które odpowiadają kolumną w tabeli muszą mieć metode get");
                    // A property that is null or converts to an empty string is written as "NULL".
                    // Any other value is written using its ToString form.
                    string pomoc = (typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[i]]).GetValue(daneInsert, null) == null || typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[i]]).GetValue(daneInsert, null).ToString() == string.Empty) ? "NULL" : typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[i]]).GetValue(daneInsert, null).ToString();
                    wiersz.Add(pomoc);
                }
                else
                    wiersz.Add("NULL");
            }
            dane.DodajWiersz(wiersz);
        }
        /// <summary>
        /// Metoda dodająca wiersz do tabeli wykorzystywana w przypadku zdefiniowanych w klasie atrybutów.
        /// </summary>
        /// <param name="daneInsert">Dane do dodania w formie instancji danej klasy.</param>
        private void InsertAtrybuty(T daneInsert)
        {
            //sprawdza czy jest konstruktor bezargumentowy
            if (typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null) == null)
                throw new NullReferenceException("Klasa encji musi posiadać bezargumentowy konstruktor.");

            List<string> nazwyKolumn = dane.NazwyKolumn;
            int iloscKolumn = nazwyKolumn.Count;
            // Unlike the query path, every public property here must carry ColumnAttribute, or the
            // insert is rejected.
            Dictionary<string, string> mapowanieKolumnNaWłasności = new Dictionary<string, string>(iloscKolumn);

            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                ColumnAttribute atrybut = wlasnosci[i].GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                if (atrybut == null)
                    throw new NotSupportedException("Własność nie posiada zdefiniowanego atrybutu Column.");
                if (!nazwyKolumn.Exists((c) => c == atrybut.Name))
                    throw new NotSupportedException("Klasa encji wskazuje właściwość " + wlasnosci[i].Name + " na kolumne " + atrybut.Name + ", której nie ma w danej tabeli.");
                mapowanieKolumnNaWłasności.Add(atrybut.Name, wlasnosci[i].Name);
            }

            List<string> wiersz = new List<string>();
            for (int i = 0; i < dane.IloscKolumn; i++)
            {
                // File columns that no property maps to are filled with "NULL".
                if (mapowanieKolumnNaWłasności.ContainsKey(nazwyKolumn[i]))
                {
                    if (!typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[i]]).CanRead)
                        throw new NotSupportedException("Wszystkie properties które odpowiadają kolumną w tabeli muszą mieć metode get");
                    string pomoc = (typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[i]]).GetValue(daneInsert, null) == null || typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[i]]).GetValue(daneInsert, null).ToString() == string.Empty) ? "NULL" : typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[i]]).GetValue(daneInsert, null).ToString();
                    wiersz.Add(pomoc);
                }
                else
                    wiersz.Add("NULL");
            }
            dane.DodajWiersz(wiersz);
        }
        /// <summary>
        /// Metoda dodająca wiersz do tabeli.
        /// </summary>
        /// <param name="daneInsert">Dane do dodania.</param>
        public void Insert(T daneInsert)
        {
            if (typeof(T) == typeof(List<string>))
            {
                InsertLista(daneInsert);
            }
            else if (typeof(ILinqToTxt).IsAssignableFrom(typeof(T)))
            {
                InsertInterfejs(daneInsert);
            }
            else
                InsertAtrybuty(daneInsert); 
        }
        /// <summary>
        /// Metoda usuwająca wiersz z tabeli wykorzystywana w przypadku typu List<string> jako klasy zapytania
        /// </summary>
        /// <param name="daneDelete">Dane do usunięcia jako lista list stringów.</param>
        /// <param name="czyZapisać">Czy usunięte dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        private int DeleteLista(List<T> daneDelete,bool czyZapisać)
        {
            // The keys of this hash are expected to be concatenated row cells, built the same way
            // as the search key below. Every row number stored under a matching key is collected.
            Dictionary<string, List<int>> hash = dane.PobierzHashDanych();

            List<int> usuwanie = new List<int>();
            for (int i = 0; i < daneDelete.Count; i++)
            {
                string wyszukiwanie = string.Empty;
                // The key joins cells with no separator and turns empty cells into "NULL". For
                // example, ["a","","b"] gives "aNULLb".
                for (int j = 0; j < (daneDelete[i] as List<string>).Count; j++)
                {
                    wyszukiwanie += (daneDelete[i] as List<string>)[j] != string.Empty ? (daneDelete[i] as List<string>)[j] : "NULL";
                }
                if (hash.ContainsKey(wyszukiwanie))
                    usuwanie.AddRange(hash[wyszukiwanie]);
            }
            // Only when czyZapisać is true is the change written back to the file; otherwise only
            // the table in memory changes.
            if (czyZapisać)
            {
                int liczbaUsuniętychWierszy = dane.UsunZTabeli(usuwanie);
                dane.ZapiszZmianyWTabeli();
                return liczbaUsuniętychWierszy;
            }
            else
                return dane.UsunZTabeli(usuwanie);
        }
        /// <summary>
        /// Metoda usuwająca wiersz z tabeli wykorzystywana w przypadku zdefiniowanego w klasie interfejsu ILinqToTxt.
        /// </summary>
        /// <param name="daneDelete">Dane do usunięcia jako lista encji typu danej klasy.</param>
        /// <param name="czyZapisać">Czy usunięte dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        private int DeleteInterfejs(List<T> daneDelete,bool czyZapisać)
        {
            // The key is built over every file column in order, with "NULL" for unmapped or empty
            // properties. It therefore matches only rows whose unmapped columns hold the literal
            // "NULL".
            Dictionary<string, List<int>> hash = dane.PobierzHashDanych();

            List<int> usuwanie = new List<int>();
            List<string> nazwyKolumn = dane.NazwyKolumn;
            Dictionary<string, string> mapowanieKolumn = new Dictionary<string, string>();

            T temp = (T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null);
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                if (((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name) != string.Empty)
                    mapowanieKolumn.Add(((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name), wlasnosci[i].Name);
            }

            // An entity that matches no row adds nothing. One that matches several identical rows
            // adds all of their numbers.
            for (int i = 0; i < daneDelete.Count; i++)
            {
                string wyszukiwanie = string.Empty;
                for (int j = 0; j < dane.IloscKolumn; j++)
                {
                    if (mapowanieKolumn.ContainsKey(nazwyKolumn[j]))
                    {
                        if (!typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[j]]).CanRead)
                            throw new NotSupportedException("Wszystkie properties które odpowiadają kolumną w tabeli muszą mieć metode get");
                        string pomoc = (typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[j]]).GetValue(daneDelete[i], null) == null || typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[j]]).GetValue(daneDelete[i], null).ToString() == string.Empty) ? "NULL" : typeof(T).GetProperty(mapowanieKolumn[nazwyKolumn[j]]).GetValue(daneDelete[i], null).ToString();
                        wyszukiwanie += pomoc;
                    }
                    else
                        wyszukiwanie += "NULL";
                }
                if (hash.ContainsKey(wyszukiwanie))
                    usuwanie.AddRange(hash[wyszukiwanie]);
            }
            if (czyZapisać)
            {
                int liczbaUsuniętychWierszy = dane.UsunZTabeli(usuwanie);
                dane.ZapiszZmianyWTabeli();
                return liczbaUsuniętychWierszy;
            }
            else
                return dane.UsunZTabeli(usuwanie);
        }
        /// <summary>
        /// Metoda usuwająca wiersz z tabeli wykorzystywana w przypadku zdefiniowanych w klasie atrybutów. 
        /// </summary>
        /// <param name="daneDelete">Dane do usunięcia.</param>
        /// <param name="czyZapisać">Czy usunięte dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        private int DeleteAtrybuty(List<T> daneDelete,bool czyZapisać)
        {
            // Every public property must carry ColumnAttribute that names an existing column, just
            // as on insert.
            Dictionary<string, List<int>> hash = dane.PobierzHashDanych();

            List<int> usuwanie = new List<int>();
            List<string> nazwyKolumn = dane.NazwyKolumn;
            int iloscKolumn = nazwyKolumn.Count;
            Dictionary<string, string> mapowanieKolumnNaWłasności = new Dictionary<string, string>(iloscKolumn);

            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                ColumnAttribute atrybut = wlasnosci[i].GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                if (atrybut == null)
                    throw new NotSupportedException("Własność nie ma zdefiniowanego atrybutu Column.");
                if (!nazwyKolumn.Exists((c) => c == atrybut.Name))
                    throw new NotSupportedException("Klasa mapuję właściwość " + wlasnosci[i].Name + " na kolumnę " + atrybut.Name + ", której nie ma w danej tabeli.");
                mapowanieKolumnNaWłasności.Add(atrybut.Name, wlasnosci[i].Name);
            }

            for (int i = 0; i < daneDelete.Count; i++)
            {
                string wyszukiwanie = string.Empty;
                for (int j = 0; j < dane.IloscKolumn; j++)
                {
                    if (mapowanieKolumnNaWłasności.ContainsKey(nazwyKolumn[j]))
                    {
                        if (!typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).CanRead)
                            throw new NotSupportedException("Wszystkie properties które odpowiadają kolumną w tabeli muszą mieć metode get");
                        string pom = (typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).GetValue(daneDelete[i], null) == null || typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).GetValue(daneDelete[i], null).ToString() == string.Empty) ? "NULL" : typeof(T).GetProperty(mapowanieKolumnNaWłasności[nazwyKolumn[j]]).GetValue(daneDelete[i], null).ToString();
                        wyszukiwanie += pom;
                    }
                    else
                        wyszukiwanie += "NULL";
                }

                // If the same entity is passed twice, its row numbers are added twice. The
                // returned count comes from UsunZTabeli.
                if (hash.ContainsKey(wyszukiwanie))
                    usuwanie.AddRange(hash[wyszukiwanie]);
            }

            if (czyZapisać)
            {
                int liczbaUsuniętychWierszy = dane.UsunZTabeli(usuwanie);
                dane.ZapiszZmianyWTabeli();
                return liczbaUsuniętychWierszy;
            }
            else
                return dane.UsunZTabeli(usuwanie);
        }
        /// <summary>
        /// Przeciążona metoda usunująca wiersz z tabeli z interfejsem lub atrybutami.
        /// </summary>
        /// <param name="daneDelete">Dane do usunięcia.</param>
        /// <param name="czyZapisać">Czy usunięte dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        public int Delete(List<T> daneDelete,bool czyZapisać)
        {
            
            if (typeof(T) == typeof(List<string>))
                return DeleteLista(daneDelete, czyZapisać);
            else if (typeof(ILinqToTxt).IsAssignableFrom(typeof(T)))
                return DeleteInterfejs(daneDelete,czyZapisać);
            return DeleteAtrybuty(daneDelete,czyZapisać);
        }
        /// <summary>
        /// Przeciążona metoda usuwająca wiersz z tabeli z analizatorem składni Linqa.
        /// </summary>
        /// <param name="daneDelete">Dane do usunięcia.</param>
        /// <param name="czyZapisać">Czy usunięte dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        public int Delete(List<int> daneDelete, bool czyZapisać)
        {
            // The row numbers are passed unchanged. They are expected to be numbers like those
            // cached in NumeryWybranychWierszy for a query.
            if (czyZapisać)
            {
                int liczbaUsuniętychWierszy = dane.UsunZTabeli(daneDelete);
                dane.ZapiszZmianyWTabeli();
                return liczbaUsuniętychWierszy;
            }
            else
                return dane.UsunZTabeli(daneDelete);
        }
        /// <summary>
        /// Metoda modyfikująca istniejący wiersz dla klasy typu T z interfejsem ILinqToTxt.
        /// </summary>
        /// <param name="daneDoAktualizacji">Dane do zaktualizowania.</param>
        /// <param name="noweWartości">Dane do zmodyfikowania wiersza.</param>
        /// <param name="czyZapisać">Czy zmodyfikowane dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość zaktualizowanych wierszy.</returns>
        private int UpdateInterfejs(List<int> daneDoAktualizacji, Dictionary<string, string> noweWartości, bool czyZapisać)
        {
            List<string> nazwyKolumn = dane.NazwyKolumn;
            // Maps a property name to its column index. FindIndex gives -1 when the mapped column
            // is absent, and using that index below throws.
            Dictionary<string, int> indexyWłasności = new Dictionary<string, int>();

            T temp = (T)typeof(T).GetConstructor(Type.EmptyTypes).Invoke(null);
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                if (((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name) != string.Empty)
                    indexyWłasności.Add(wlasnosci[i].Name, nazwyKolumn.FindIndex((c) => ((ILinqToTxt)temp).MapowanieKolumn(wlasnosci[i].Name) == c));
            }

            // Starts as a row of empty strings as wide as the table. Only the columns named in
            // noweWartości receive values.
            List<string> wiersz = new List<string>(nazwyKolumn.Count);
            //ustawia każde miejsce listy na "" czyli string.Empty
            for (int i = 0; i < nazwyKolumn.Count; i++)
                wiersz.Add(string.Empty);
            //ustawia miejsca w liście na pole przekazane jako wartość do wpisania
            foreach (string klucz in noweWartości.Keys)
            {
                // Keys must be property names. An unknown name throws KeyNotFoundException.
                wiersz[indexyWłasności[klucz]] = noweWartości[klucz];
            }
            if (czyZapisać)
            {
                int zaktualizowaneWiersze = dane.AktualizujWiersz(wiersz, daneDoAktualizacji);
                dane.ZapiszZmianyWTabeli();
                return zaktualizowaneWiersze;
            }
            else
                return dane.AktualizujWiersz(wiersz, daneDoAktualizacji);
        }
        /// <summary>
        /// Metoda modyfikująca istniejący wiersz dla klasy typu T z atrybutami.
        /// </summary>
        /// <param name="daneDoAktualizacji">Dane do zaktualizowania.</param>
        /// <param name="noweWartości">Dane do zmodyfikowania wiersza.</param>
        /// <param name="czyZapisać">Czy zmodyfikowane dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość zaktualizowanych wierszy.</returns>
        private int UpdateAtrybuty(List<int> daneDoAktualizacji, Dictionary<string, string> noweWartości, bool czyZapisać)
        {
            List<string> nazwyKolumn = dane.NazwyKolumn;
            int iloscKolumn = nazwyKolumn.Count;
            // Every public property must carry ColumnAttribute, or the update is rejected before
            // any row changes.
            Dictionary<string, int> indexyWłasności = new Dictionary<string, int>(iloscKolumn);
            PropertyInfo[] wlasnosci = typeof(T).GetProperties();
            for (int i = 0; i < wlasnosci.Length; i++)
            {
                ColumnAttribute atrybut = wlasnosci[i].GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                if (atrybut == null)
                    throw new NotSupportedException("Własność klasy encji nie ma zdefiniowanego atrybutu Column.");
                if (!nazwyKolumn.Exists((c) => c == atrybut.Name))
                    throw new NotSupportedException("Klasa mapuję właściwość " + wlasnosci[i].Name + " na kolumnę " + atrybut.Name + ", której nie ma w danej tabeli.");
                indexyWłasności.Add(wlasnosci[i].Name, nazwyKolumn.FindIndex((c) => c == atrybut.Name));
            }

            // The same row layout as UpdateInterfejs: empty strings everywhere except the columns
            // being changed.
            List<string> wiersz = new List<string>(nazwyKolumn.Count);
            //ustawia każde miejsce listy na "" czyli string.Empty
            for (int i = 0; i < nazwyKolumn.Count; i++)
                wiersz.Add(string.Empty);
            //ustawia miejsca w liście na pole przekazane jako wartość do wpisania
            foreach (string klucz in noweWartości.Keys)
            {
                // Each value from noweWartości is placed at its property's column position.
                wiersz[indexyWłasności[klucz]] = noweWartości[klucz];
            }

            if (czyZapisać)
            {
                int zaktualizowaneWiersze = dane.AktualizujWiersz(wiersz, daneDoAktualizacji);
                dane.ZapiszZmianyWTabeli();
                return zaktualizowaneWiersze;
            }
            else
                return dane.AktualizujWiersz(wiersz, daneDoAktualizacji);
        }
        /// <summary>
        /// Przeciążona metoda modyfikująca istniejący wiersz dla klasy typu T. Dla typu List string nie działa.
        /// </summary>
        /// <param name="daneDoAktualizacji">Dane do zaktualizowania.</param>
        /// <param name="noweWartości">Dane do zmodyfikowania wiersza.</param>
        /// <param name="czyZapisać">Czy zmodyfikowane dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość zaktualizowanych wierszy.</returns>
        public int Update(List<int> daneDoAktualizacji, Dictionary<string, string> noweWartości, bool czyZapisać)
        {
            // Update by property names is not available for List<string>, and -1 is returned as
            // the failure result.
            if (typeof(T) == typeof(List<string>))
                return -1;
            else if (typeof(ILinqToTxt).IsAssignableFrom(typeof(T)))
                return UpdateInterfejs(daneDoAktualizacji, noweWartości, czyZapisać);
            return UpdateAtrybuty(daneDoAktualizacji, noweWartości, czyZapisać);
        }
        /// <summary>
        /// Przeciążona metoda modyfikująca istniejący wiersz dla wcześniej pobranych danych z bazy.
        /// </summary>
        /// <param name="daneDoAktualizacji">Wiersze do zaktualizowania.</param>
        /// <param name="wierszAktualizujący">Dane do zmodyfikowania wiersza.</param>
        /// <param name="czyZapisać">Czy zmodyfikowane dane mają być widoczne od teraz w kolekcji typu IEnumerable.</param>
        /// <returns>Ilość zaktualizowanych wierszy.</returns>
        public int Update(List<int> daneDoAktualizacji, List<string> wierszAktualizujący, bool czyZapisać)
        {
            // The replacement row must have exactly as many cells as the table has columns;
            // otherwise -1 is returned and nothing changes.
            if (wierszAktualizujący.Count != dane.NazwyKolumn.Count)
                return -1;
            if (czyZapisać)
            {
                int zaktualizowaneWiersze = dane.AktualizujWiersz(wierszAktualizujący, daneDoAktualizacji);
                dane.ZapiszZmianyWTabeli();
                return zaktualizowaneWiersze;
            }
            else
                return dane.AktualizujWiersz(wierszAktualizujący, daneDoAktualizacji);
        }
        /// <summary>
        /// Metoda aktualizuje dane.
        /// </summary>
        public void Update()
        {
            // Writes all changes held in memory back to the file.
            dane.ZapiszZmianyWTabeli();
        }
        /// <summary>
        /// Every query this provider creates has element type T, whatever type is requested.
        /// </summary>
        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            return new Query<T>(this, expression);
        }

        IQueryable<S> IQueryProvider.CreateQuery<S>(Expression expression)
        {
            // The cast through object succeeds only when S is T; for any other S it throws
            // InvalidCastException.
            return (IQueryable<S>)(object)new Query<T>(this, expression);
        }

        S IQueryProvider.Execute<S>(Expression expression)
        {
            // The result is the sequence from Execute, so S must be a type that this sequence can
            // be cast to.
            return (S)Execute(expression);
        }

        object IQueryProvider.Execute(Expression expression)
        {
            return Execute(expression);
        }
    }
}
