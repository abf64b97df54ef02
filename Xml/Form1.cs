/*
 * Saves the form's title, position and size to an XML settings file when the form closes, restores
 * them when it loads, and on a button click lists every node of that same file. The writer and
 * reader must agree on a fixed nesting: opcje holds okno (with a nazwa attribute), which holds
 * pozycja (X, Y) and then wielkość (Szer, Wys). The reader checks each element name in order, so a
 * change to one side needs the same change to the other. Errors in each of the three paths end in
 * a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Xml {
	public partial class Form1 : Form {
		/// <summary>
		/// Relative path, so it is resolved against the process's current working directory.
		/// </summary>
		private string plikUstawien = "Ustawienia.xml";
		
		public Form1() {
			InitializeComponent();
		}
		
		void Form1_FormClosed(object sender, FormClosedEventArgs e) {
			XmlTextWriter plik = null;
			try {
				plik = new XmlTextWriter(plikUstawien, Encoding.UTF8);
				// różny styl wcięć
				plik.Formatting = Formatting.Indented;
				// blok tworzenia kolejnych znaczników w schemacie xml
				plik.WriteStartDocument(true);
				plik.WriteComment("Parametry aplikacji");
				
				plik.WriteStartElement("opcje");
				plik.WriteStartElement("okno");
				// skojarz atrybut (nazwa okna) z elementem okno
				plik.WriteAttributeString("nazwa", this.Text);
				
				// A minimized window keeps the bounds it will be restored to.
				System.Drawing.Rectangle granice = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
				plik.WriteStartElement("pozycja");
				plik.WriteElementString("X", granice.Left.ToString());
				plik.WriteElementString("Y", granice.Top.ToString());
				plik.WriteEndElement();
				
				plik.WriteStartElement("wielkość");
				plik.WriteElementString("Szer", granice.Width.ToString());
				plik.WriteElementString("Wys", granice.Height.ToString());
				plik.WriteEndElement();
				
				// These close okno and then opcje, matching the two start elements above.
				plik.WriteEndElement();
				plik.WriteEndElement();
				plik.WriteEndDocument();
			} catch (Exception blad) {
				MessageBox.Show("Błąd w zapisywaniu ustawień do pliku (" + blad.Message + ")");
			} finally {
				if (plik != null)
					plik.Close();
			}
		}
		
		void Form1_Load(object sender, EventArgs e) {
			XmlTextReader plik = null;
			try {
				plik = new XmlTextReader(plikUstawien);
				plik.XmlResolver = null;
				// wykonanie ruchu do przodu w dokumencie XML
				plik.ReadStartElement("opcje");
				plik.Read();
				
				// The attribute is read while the reader is still on the okno start tag, because
				// ReadStartElement moves past it.
				this.Text = plik["nazwa"];
				plik.ReadStartElement("okno");
				plik.ReadStartElement("pozycja");
				// A non-numeric value makes Parse throw, which is caught below; values already
				// assigned, such as the title, stay applied.
				this.Left = Int32.Parse(plik.ReadElementString("X"));
				this.Top = Int32.Parse(plik.ReadElementString("Y"));
				plik.ReadEndElement();
				
				plik.ReadStartElement("wielkość");
				this.Width = Int32.Parse(plik.ReadElementString("Szer"));
				this.Height = Int32.Parse(plik.ReadElementString("Wys"));
				plik.ReadEndElement();
				
				plik.ReadEndElement();
				plik.ReadEndElement();
			} catch (Exception blad) {
				MessageBox.Show("Błąd w odczytywaniu ustawień z pliku (" + blad.Message + ")");
			} finally {
				if (plik != null)
					plik.Close();
			}
		}
		
		private string analizaPlikuXML(string plikXML) {
			XmlReader plik;
			XmlReaderSettings ustawienia;
			String wynik;
			int iAttr;
			
			// Checked outside the try, so this message reaches the caller unwrapped.
			if (!File.Exists(plikXML))
				throw new Exception("Pliku " + plikXML + " nie istnieje");
			
			plik = null;
			ustawienia = new XmlReaderSettings();
			ustawienia.IgnoreWhitespace = true; // ignoruj białe znaki
			ustawienia.IgnoreProcessingInstructions = true;
			wynik = "";
			try {
				plik = XmlReader.Create(plikXML, ustawienia);
				// Each Read advances one node. For example, X inside pozycja yields "(3) Element:
				// X", then "(4) Tekst: 10" for its text, then "(3) Zakończenie elementu: X".
				while (plik.Read()) {
					// Typ aktualnego węzła
					wynik += "(" + plik.Depth + ")\t";

					// Node types without a case still produce a line with only the depth prefix.
					switch (plik.NodeType) {
						case XmlNodeType.XmlDeclaration:
							wynik += "Deklaracja: " + plik.Value;
							break;
						
						case XmlNodeType.Comment:
							wynik += "Komentarz: " + plik.Value;
							break;

						case XmlNodeType.Element:
							wynik += "Element: " + plik.Name;
							if (plik.HasAttributes) {
								wynik += ", atrybuty: ";
								for (iAttr = 0; iAttr < plik.AttributeCount; iAttr++) {
									// The reader ends up on the last attribute, and the next Read
									// moves on to the following node.
									plik.MoveToAttribute(iAttr);
									wynik += plik.Name + "=" + plik.QuoteChar + plik.Value + plik.QuoteChar + " ";
								}
							}
							break;
						
						case XmlNodeType.EndElement:
							wynik += "Zakończenie elementu: " + plik.Name;
							break;

						case XmlNodeType.Text:
							wynik += "Tekst: " + plik.Value;
							break;
						
						case XmlNodeType.Attribute: break;
						case XmlNodeType.EndEntity: break;
					}
					wynik += "\n";
				}
			} catch (Exception e) {
				// Only the original message is kept in the new exception.
				throw new Exception("Błąd podczas czytania danych z pliku (" + e.Message + ")");
			} finally {
				if (plik != null)
					plik.Close();
			}
			return wynik;
		}
		
		private void button1_Click(object sender, EventArgs e) {
			try {
				MessageBox.Show(analizaPlikuXML(plikUstawien));
			} catch (Exception blad) {
				MessageBox.Show(blad.Message);
			}
		}
	}
}
