/*
 * Builds one Word document from a tree of document parts and returns it as .docx bytes or as RTF
 * text. MergeDocParts runs the steps in a fixed order. It loads the default page, table and
 * heading styles through the data connector and registers paragraph and table styles in the target
 * document. It then walks the part tree from the root, writing a cover, a table of contents, and
 * numbered headings with each part's RTF body. Afterwards it replaces placeholder markers with
 * orientation sections, text, images and tables from the data provider, updates fields, and fills
 * section headers and footers according to marker words left by AppendRtfText.
 */
using DevExpress.Office.History;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Bradefen.Controls.Converters;
using Bradefen.Controls.Extensions;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;
using UnderlineType = DevExpress.XtraRichEdit.API.Native.UnderlineType;

namespace Bradefen.Controls.WordProcessing
{
	/// <summary>
	/// Logic for parsing IWordDocPart into a .docx (Word Open Xml) byte array
	/// </summary>
	public class MergeWordPartsLogic
	{
		/// <summary>
		/// Default page style set by LoadDefaultStyle; its DefaultFont replaces the Calibri
		/// fallback for tables and normal text, and it carries the ids of the table and heading
		/// styles to load.
		/// </summary>
		private DocumentationPagesStylesDTO _defaultStyle;
		/// <summary>
		/// CreateTableStyles registers the three table styles under these names, and InsertTable
		/// looks them up by the same names, so both must stay in step.
		/// </summary>
		private const string standardTableStyleName = "standard table";
		private const string leftHeaderTableStyleName = "table header left";
		private const string leftAndTopHeaderTableStyleName = "table header top and left";
		/// <summary>
		/// Loaded table style; when null, the three table style helpers fall back to silver borders
		/// and a bold silver header.
		/// </summary>
		private DocumentationPagesTableStyleDTO _defaultTableStyle;
		/// <summary>
		/// Loaded heading style; when set, the HDR- and TITLE- paragraph styles are registered and
		/// GetParagraphStyle uses them instead of building its own heading styles.
		/// </summary>
		private DocumentationPagesHeaderStyleDTO _defaultHeaderStyle;
		private const string DefaultFont = "Calibri";
		/// <summary>
		/// These prefixes give the title and heading variants of the same loaded style distinct
		/// names inside the document.
		/// </summary>
		private const string TitlePrefix = "TITLE-";
		private const string HeaderPrefix = "HDR-";
		/// <summary>
		/// Parses parts into rtf content and places them into a rich edit control
		/// </summary>
		/// <param name="parts"></param>
		/// <param name="control"></param>
		/// <returns></returns>
		private async Task<Result> MergeDocParts(IWordDocDataProvider dataProvider, IList<IWordDocPart> parts, RichEditDocumentServer control, IWordDocDataConnector dataConnector)
		{
			// create the new document and get the document object
			if (!control.CreateNewDocument(false))
				return Result.AsError("Das Erstellen eines neuen Word Dokuments ist fehlgeschlagen.");
			Document document = control.Document;

			//Laden der Default Styles
			await LoadDefaultStyle(dataConnector);

			// Built after LoadDefaultStyle because each helper reads _defaultTableStyle.
			List<WordDocStyle> tableStyles = new List<WordDocStyle>()
			{
				GetDefaultTableStyle(),
				GetLeftHeaderStyle(),
				GetLeftAndTopHeaderStyle(),
			};
			//Nur einmal je Word dockument installierung des Standardstyles für Überschriften
			if(_defaultHeaderStyle != null)
			{
				// Registered once per document so that GetParagraphStyle can later find them by
				// prefixed name; when no heading style was loaded, GetParagraphStyle builds its
				// own styles instead.
				SetDefaultParagraphStyleHeader(document);
				SetDefaultParagraphStyleTitle(document);
			}

			//Nur einmal je Word dockument installierung des Tabellen Stylers
			IList<TableStyle> stylesList = CreateTableStyles(document, tableStyles);

			// get root part
			IWordDocPart rootDocPart = parts.FirstOrDefault(f => f.I3D == f.RootI3D);
			// The root is the part whose I3D equals its RootI3D; if several match, only the first
			// is used.
			if (rootDocPart == null)
				return Result.AsError("No Root Part provided");

			// A separate server holding only the root part's RTF supplies header and footer
			// content; its first section's header and footer are copied into sections whose marker
			// says they are not hidden.
			RichEditDocumentServer server = new RichEditDocumentServer();
			server.RtfText = rootDocPart.ContentRtf;
			SubDocument newHeader = server.Document.Sections[0].BeginUpdateHeader();
			SubDocument newFooter = server.Document.Sections[0].BeginUpdateFooter();


			//Rekursive Methode zum Erstellen der Abschnitte der Word Datei
			Result result = AddDocPartRecursive(document, 0, "", parts, rootDocPart);

			//Lösung Kopf- Fusszeile im Dokument vorne
			SubDocument rtlHeader = document.Sections[1].BeginUpdateFooter();
			// A PAGE field is placed at the start of the footer of section index 1. That index
			// exists because AddTableOfContent, which always runs for the root, inserts a section.
			// This step happens before the recursion result is checked.
			DocumentRange endLenght = rtlHeader.InsertText(rtlHeader.CreatePosition(0), "");
			rtlHeader.Fields.Create(endLenght.End, "PAGE \\ ");
			rtlHeader.Fields.Update();

			// A failed part body stops here, after the footer field has already been added.
			if (result.Status == ResultStatus.Error)
				return Result.AsError(result.Message);

			//Einfügen von Daten
			result = await ReplacePlaceholders(control, document, dataProvider);
			if (result.Status == ResultStatus.Error)
				return Result.AsError(result.Message);

			// Updated only after all headings and placeholder content exist, so the table of
			// contents and page fields reflect the final text.
			document.Fields.Update();

			//Test Ausrichtung
			foreach (Section section in document.Sections)
			{
				
				// Every section gets A4 paper, including sections created by orientation markers.
				section.Page.PaperKind = System.Drawing.Printing.PaperKind.A4;
				SubDocument header = section.BeginUpdateHeader();
				// AppendRtfText writes "True" or "False" into headers. "False" means the marker is
				// removed and the root header is copied in; "True" blanks the header to a single
				// space. Here the whole header text must equal the word, while the footer check
				// below only needs to contain it. Sections without a marker keep their header.
				if (header.GetText(header.Range).ToLower() == "false")
				{
					header.ReplaceAll("false", "", SearchOptions.WholeWord);
					header.InsertDocumentContent(header.CreatePosition(0), newHeader.Range);
				}
				else if (header.GetText(header.Range).ToLower() == "true")
				{
					header.Replace(header.Range, " ");
				}

				SubDocument footer = section.BeginUpdateFooter();
				// Same marker handling as the header, but any footer whose text contains the word
				// qualifies.
				if (footer.GetText(footer.Range).ToLower().Contains("false"))
				{
					footer.ReplaceAll("false", "", SearchOptions.WholeWord);
					footer.InsertDocumentContent(footer.CreatePosition(0), newFooter.Range);
				}
				else if (footer.GetText(footer.Range).ToLower().Contains("true"))
				{
					footer.Replace(footer.Range, " ");
				}
			}

			return Result.AsSuccess();
		}

		/// <summary>
		/// LÄDT DIE STANDARD STYLES
		/// </summary>
		/// <param name="dataConnector"></param>
		/// <returns></returns>
		private async Task LoadDefaultStyle(IWordDocDataConnector dataConnector)
		{
			// Only the first default page style is used; a failed call or an empty list leaves the
			// page style unset.
			Result<List<DocumentationPagesStylesDTO>> defaultStyleResult = await dataConnector.GetPageStyles(new DocumentationPagesStylesFilter()
			{
				IsDefault = true,
			});

			if (defaultStyleResult.Status == ResultStatus.Successful)
			{
				_defaultStyle = defaultStyleResult.Data.FirstOrDefault();
			}

			// Without a page style, no table or heading style is requested.
			if (_defaultStyle == null)
				return;

			Result<List<DocumentationPagesTableStyleDTO>> tableStyleResult = await dataConnector.GetTableStyles(
				new DocumentationPagesTableStyleFilter
				{
					I3Ds = _defaultStyle.TableStyleI3D.ObjectToList()
				});

			// The id is wrapped into a one-item filter list and the first match is taken; an empty
			// result leaves the field null.
			_defaultTableStyle = tableStyleResult.Data.FirstOrDefault();

			Result<List<DocumentationPagesHeaderStyleDTO>> headerResult = await dataConnector.GetHeaderStyle(
				new DocumentationPagesHeaderStyleFilter
				{
					I3Ds = _defaultStyle.HeaderStyleI3D.ObjectToList()
				});

			_defaultHeaderStyle = headerResult.Data.FirstOrDefault();
		}

		/// <summary>
		/// Parses root part into a document byte array using .docx (Word Open Xml) format.
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		public async Task<Result<byte[]>> MergeDocPartsToByteArray(IWordDocDataProvider dataProvider, IWordDocDataConnector wordDocDataConnector, IList<IWordDocPart> parts)
		{
			// Each call owns a fresh server that is disposed on return, so the document is saved
			// to memory as Word Open XML before disposal.
			using (RichEditDocumentServer server = new RichEditDocumentServer())
			{
				Result documentResult = await MergeDocParts(dataProvider, parts, server, wordDocDataConnector);
				if (documentResult.Status == ResultStatus.Error)
					return Result<byte[]>.FromResult(documentResult);

				using (MemoryStream stream = new MemoryStream())
				{
					server.Document.SaveDocument(stream, DocumentFormat.OpenXml);
					return Result<byte[]>.AsSuccess(stream.ToArray());
				}
			}
		}

		/// <summary>
		/// Parses root part into a document rtf content.
		/// </summary>
		/// <param name="dataConnector"></param>
		/// <param name="parts"></param>
		/// <returns></returns>
		public async Task<Result<string>> MergeDocPartsToRtf(IWordDocDataProvider dataProvider, IWordDocDataConnector dataConnector, IList<IWordDocPart> parts)
		{
			using (RichEditDocumentServer server = new RichEditDocumentServer())
			{
				Result documentResult = await MergeDocParts(dataProvider, parts, server, dataConnector);
				if (documentResult.Status == ResultStatus.Error)
					return Result<string>.FromResult(documentResult);

				// The RTF is read while the server is still alive, inside the using block.
				return Result<string>.AsSuccess(server.Document.RtfText);
			}
		}

		//Einstiegspunkt in Methode welche sämtliche Elemente erstellt
		private Result AddDocPartRecursive(Document document, int level, string autoNumberingPrefix, IList<IWordDocPart> docParts, IWordDocPart currentDocPart)
		{
			// The root part yields the cover and the table of contents instead of a numbered
			// heading; every other part writes its own heading and body.
			if (currentDocPart.I3D == currentDocPart.RootI3D)
			{
				AddCover(document, currentDocPart);
				AddTableOfContent(document);
			}
			else
			{
				Result bodyResult = AddDocPartBody(document, level, autoNumberingPrefix, currentDocPart);
				if (bodyResult.Status == ResultStatus.Error)
					return bodyResult;
			}

			// Level counts depth below the root, so the root's children get 1. It is capped at 9
			// because it is cast to WordDocParagraphStyles and also used as the outline level.
			level++;
			if (level > 9)
				level = 9;

			int i = 1;

			// Children are taken in the order of the provider's list and handled depth-first, so
			// the document follows a pre-order walk of the tree.
			foreach (IWordDocPart childPart in docParts.Where(f => f.ParentDocI3D == currentDocPart.I3D))
			{
				// Example: under prefix "2", children get "2.1" and "2.2"; the root passes "", so
				// its children get "1" and "2" without a leading dot.
				string newPrefix = autoNumberingPrefix;
				
				if (!string.IsNullOrWhiteSpace(autoNumberingPrefix))
					newPrefix += ".";
				newPrefix += i.ToString();

				// The counter advances only after a child with a heading. A child without a
				// heading therefore shares its number with the next sibling, and its own children
				// still nest under that number.
				if (childPart.NameAsHeader)
					i++;

				Result result = AddDocPartRecursive(document, level, newPrefix, docParts, childPart);
				if (result.Status == ResultStatus.Error)
					return result;
			}

			return Result.AsSuccess();
		}
		//Hinzufügen von Daten
		private Result AddDocPartBody(Document document, int level, string autoNumberingPrefix, IWordDocPart currentDocPart)
		{

			if (currentDocPart.NameAsHeader)
			{
				// Example: prefix "1.2" and name "Scope" give "1.2 Scope" followed by a line
				// break.
				string headerText = string.Format("{0} {1}{2}", autoNumberingPrefix, currentDocPart.Name, Environment.NewLine);
				DocumentRange docText = document.AppendText(headerText);
				ParagraphProperties paragraphProps = document.BeginUpdateParagraphs(docText);
				paragraphProps.Style = GetParagraphStyle(document, (WordDocParagraphStyles) level);
				// The outline level is set on the paragraph itself as well, independent of the
				// value held by the shared heading style.
				paragraphProps.OutlineLevel = level;
				document.EndUpdateParagraphs(paragraphProps);
			}

			// The body is appended only when its plain text with images is not blank, so a part
			// with empty content adds just its heading.
			if (!string.IsNullOrWhiteSpace(new RichEditControlContentToStringsConverter().GetPlainTextWithImages(currentDocPart.ContentRtf)))
			{
				AppendRtfText(document, currentDocPart, false);

				document.AppendText(Environment.NewLine + Environment.NewLine + Environment.NewLine);
			}

			return Result.AsSuccess();

		}
		//Aktueller Part abruf im DocProvider sowie dem editierbaren Inhalt
		private void AppendRtfText(Document document, IWordDocPart currentDocPart, bool writeAll)
		{
			// Counting sections before and after the insert reveals sections that the part's RTF
			// brought with it.
			int sectionsCountBeforeInsert = document.Sections.Count;
			document.AppendRtfText(currentDocPart.ContentRtf);

			int sectionsCountAfterInsert = document.Sections.Count;
			// With no new sections, the content sits in an existing section and that section's
			// markers stay as they were.
			if (!writeAll && sectionsCountBeforeInsert == sectionsCountAfterInsert)
				return;//no new sections were created.

			// Example: 3 sections before and 5 after stamps indexes 2, 3 and 4, which are the
			// section the content started in plus the new ones. With writeAll, every section from
			// 0 is stamped.
			for (int i = writeAll ? 0 : sectionsCountBeforeInsert - 1; i < sectionsCountAfterInsert; i++)
			{
				SubDocument header = document.Sections[i].BeginUpdateHeader();
				// Writes "True" or "False" (null counts as false); MergeDocParts later reads this
				// word to decide whether to copy the root header or blank it.
				header.AppendText(currentDocPart.HideHeader.GetValueOrDefault().ToString());
				header.EndUpdate();

				SubDocument footer = document.Sections[i].BeginUpdateFooter();
				footer.AppendText(currentDocPart.HideFooter.GetValueOrDefault().ToString());
				footer.EndUpdate();

			}
		}
		//Ersetzt Platzhalter gegen die Methode ProcessData im Provider
		private async Task<Result> ReplacePlaceholders(RichEditDocumentServer control, Document document, IWordDocDataProvider dataProvider)
		{
			// Each @@Landscape@@ marker is removed, a section is inserted at its position, and the
			// section found there is set to landscape.
			DocumentRange[] resultsLandscape = document.FindAll("@@Landscape@@", SearchOptions.CaseSensitive);

			foreach (DocumentRange resultItem in resultsLandscape)
			{
#pragma warning disable 219
				string deleteResult = document.GetText(resultItem);
#pragma warning restore 219
				document.Replace(resultItem, "");

				// Inserts a new section in the specified position 
				document.InsertSection(resultItem.Start);

				// Gets the recently added section
				Section section = document.GetSection(resultItem.Start);
				section.Page.Landscape = true;
			}

			// Portrait markers are handled the same way, after all landscape markers.
			DocumentRange[] resultsPortrait = document.FindAll("@@Portrait@@", SearchOptions.CaseSensitive);

			foreach (DocumentRange resultItem in resultsPortrait)
			{
#pragma warning disable 219
				string deleteResult = document.GetText(resultItem);
#pragma warning restore 219
				document.Replace(resultItem, "");

				// Inserts a new section in the specified position 
				document.InsertSection(resultItem.Start);

				// Gets the recently added section
				Section section = document.GetSection(resultItem.Start);
				section.Page.Landscape = false;
			}

			// Every placeholder the provider offers is searched across the whole document.
			IList<IWordDocPlaceholder> placeholders = dataProvider.GetAvailablePlaceholders();
			foreach (IWordDocPlaceholder placeholder in placeholders)
			{
				// The lazy "(.*?)" lets a suffix follow the key, such as "@@Key:42@@". The text
				// after the first colon is parsed as the related id, here 42. A non-numeric suffix
				// leaves the id null.
				DocumentRange[] results = document.FindAll(new System.Text.RegularExpressions.Regex("@@" + placeholder.Key + "(.*?)@@", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
				foreach (DocumentRange resultItem in results)
				{
					string regexResult = document.GetText(resultItem);
					if (!string.IsNullOrWhiteSpace(regexResult))
					{
						int? relatedId = null;
						if (regexResult.Contains(":"))
						{
							string[] split = regexResult.Replace("@@", "").Split(':');
							if (int.TryParse(split[1], out int i))
								relatedId = i;
						}

						// Text placeholders are replaced in place, PNG and BMP placeholders get an
						// image, and every other type is passed to InsertTable as a table type.
						if (placeholder.Type == DocumentationPageVariableType.Text)
						{
							string text = await dataProvider.GetText(placeholder, relatedId);

							document.Replace(resultItem, text);
						}
						else if (placeholder.Type == DocumentationPageVariableType.ImagePNG || placeholder.Type == DocumentationPageVariableType.ImageBMP)
						{
							// An error from an image or table ends the whole replacement, and
							// MergeDocParts returns it; placeholders filled earlier stay filled.
							Result resultImage = await InsertImage(control, document, resultItem, dataProvider, placeholder, relatedId);
							if (resultImage.Status == ResultStatus.Error)
								return resultImage;
						}
						else
						{
							Result resultTable = await InsertTable(document, resultItem, dataProvider, placeholder, relatedId, placeholder.Type);
							if (resultTable.Status == ResultStatus.Error)
								return resultTable;
						}
					}
				}
			}

			return Result.AsSuccess();
		}

		/// <summary>
		/// A null image leaves a message naming the placeholder caption and still counts as
		/// success.
		/// </summary>
		private async Task<Result> InsertImage(RichEditDocumentServer server, Document document, DocumentRange docRange, IWordDocDataProvider dataProvider, IWordDocPlaceholder placeholder, int? id)
		{
			Image image = await dataProvider.GetImage(placeholder, id);
			if (image == null)
			{
				document.Replace(docRange, "Kein Bild für '" + placeholder.Caption + "' erhalten");
				return Result.AsSuccess();
			}

			// The marker is cleared first and the image is inserted at the range start, so the
			// image takes the marker's place.
			document.Replace(docRange, "");

			// Adding an image
			DocumentImage originalImage = document.Images.Insert(docRange.Start, image);

			// Center the paragraph holding the image
			ParagraphProperties paragraphProperties = document.BeginUpdateParagraphs(originalImage.Range);
			paragraphProperties.Alignment = ParagraphAlignment.Center;
			document.EndUpdateParagraphs(paragraphProperties);

			return Result.AsSuccess();
		}

		private async Task<Result> InsertTable(Document document, DocumentRange docRange, IWordDocDataProvider dataProvider, IWordDocPlaceholder placeholder, int? id, DocumentationPageVariableType type)
		{
			DataTable tableData = null;

			// Provider exceptions become an error result carrying the caption and the exception
			// message, which stops ReplacePlaceholders.
			try
			{
				tableData = await dataProvider.GetTable(placeholder, id, type);

			}
			catch (Exception ex)
			{
				return Result.AsError("Es konnten keine Daten zur Variable '" + placeholder.Caption + "' geladen werden.\n" + ex.Message);
			}

			// No data leaves a message in place of the marker and still counts as success.
			if (tableData == null)
			{
				document.Replace(docRange, "Keine Einträge für '" + placeholder.Caption + "' gefunden.");
				return Result.AsSuccess();
			}

			int columnNumber = tableData.Columns.Count;
			int rowCount = tableData.Rows.Count;

			if (columnNumber == 0)
				return Result.AsError("Die Tabelle für '" + placeholder.Caption + "' hat keine Spalten");

			// An empty table still gets one blank data row, so the table keeps a body.
			if (rowCount == 0)
				rowCount = 1;


			if (type != DocumentationPageVariableType.TableLeftHeaderOnly)
				rowCount++; //The query doesnt contain the column names, but the table needs them

			document.Replace(docRange, "");

			// Example: 3 columns and 4 rows of type TableHeaderTop give a 5 x 3 table, with column
			// names in row 0 and data in rows 1 to 4. For TableLeftHeaderOnly, the same data gives
			// a 4 x 3 table with data starting at row 0.
			Table newTable = document.Tables.Create(docRange.Start, rowCount, columnNumber, AutoFitBehaviorType.FixedColumnWidth);

			// These names must match the styles registered by CreateTableStyles; types other than
			// the four listed get no style assignment here.
			if (type == DocumentationPageVariableType.TableHeaderTop || type == DocumentationPageVariableType.TableGeneral)
			{
				newTable.Style = document.TableStyles[standardTableStyleName];
			}
			else if (type == DocumentationPageVariableType.TableLeftHeaderOnly)
			{
				newTable.Style = document.TableStyles[leftHeaderTableStyleName];
			}
			else if (type == DocumentationPageVariableType.TableLeftAndTopHeader)
			{
				newTable.Style = document.TableStyles[leftAndTopHeaderTableStyleName];
			}

			int curCol = 0;
			int curRow;

			if (type != DocumentationPageVariableType.TableLeftHeaderOnly)
			{
				//Create column headers
				foreach (object value in tableData.Columns)
				{
					document.InsertText(newTable[0, curCol].Range.Start, value.ToString());
					curCol++;
				}

				curRow = 1;
			}
			else
			{
				curRow = 0;
			}


			// Cells are filled by position with each value's ToString text, so a DBNull value
			// yields an empty cell.
			foreach (object row in tableData.Rows)
			{
				DataRow curRowObj = (DataRow)row;
				curCol = 0;

				foreach (object value in curRowObj.ItemArray)
				{
					document.InsertText(newTable[curRow, curCol].Range.Start, value.ToString());
					curCol++;
				}

				curRow++;
			}

			return Result.AsSuccess();
		}


		//Methode zur Definition des Initialen Tabellen Styles 
		private WordDocStyle GetDefaultTableStyle()
		{
			// Takes the loaded table style when present, or otherwise a fallback with silver
			// single borders, light odd-row banding and a bold silver header. The name and mode
			// are set afterwards, so either source becomes the standard style with a top header
			// row.
			WordDocStyle docStyle = _defaultTableStyle?.ToWordDocStyle() ?? new WordDocStyle()
			{
				TableBorderColor = Color.Silver,
				TableBorderLineStyle = TableBorderLineStyle.Single,
				TableOddRowBackgroundColor = Color.WhiteSmoke,
				TableHeaderBackgroundColor = Color.Silver,
				TableHeaderBold = true
				
			};

			docStyle.StyleName = standardTableStyleName;
			docStyle.Mode = WordDocTableHeaderMode.HeaderTop;

			return docStyle;
		}

		//Methode zur Definition des Initialen Tabellen Styles 
		private WordDocStyle GetLeftHeaderStyle()
		{
			// Same source as GetDefaultTableStyle, but named and set up for a header column on the
			// left only.
			WordDocStyle docStyle = _defaultTableStyle?.ToWordDocStyle() ?? new WordDocStyle()
			{
				TableBorderColor = Color.Silver,
				TableBorderLineStyle = TableBorderLineStyle.Single,
				TableOddRowBackgroundColor = Color.WhiteSmoke,
				TableHeaderBackgroundColor = Color.Silver,
				TableHeaderBold = true
			};

			docStyle.StyleName = leftHeaderTableStyleName;
			docStyle.Mode = WordDocTableHeaderMode.HeaderLeft;

			return docStyle;
		}

		//Methode zur Definition des Initialen Tabellen Styles 
		private WordDocStyle GetLeftAndTopHeaderStyle()
		{
			// Same source again, set up to highlight both the first row and the first column.
			WordDocStyle docStyle = _defaultTableStyle?.ToWordDocStyle() ?? new WordDocStyle()
			{
				TableBorderColor = Color.Silver,
				TableBorderLineStyle = TableBorderLineStyle.Single,
				TableOddRowBackgroundColor = Color.WhiteSmoke,
				TableHeaderBackgroundColor = Color.Silver,
				TableHeaderBold = true
			};

			docStyle.StyleName = leftAndTopHeaderTableStyleName;
			docStyle.Mode = WordDocTableHeaderMode.HeaderTopAndLeft;

			return docStyle;
		}

		//Definition Überschriften
		private void SetDefaultParagraphStyleHeader(Document document)
		{
			// Registers the loaded heading style under the HDR- prefix; GetParagraphStyle finds it
			// by that name for every heading level.
			ParagraphStyle paragraphStyleHeader = document.ParagraphStyles.CreateNew();
			paragraphStyleHeader.Name = HeaderPrefix + _defaultHeaderStyle.HeaderStyleName;

			paragraphStyleHeader.FontName = _defaultHeaderStyle.Font;
			paragraphStyleHeader.FontSize = (float)_defaultHeaderStyle.FontSize;
			// The underline type from the loaded style applies only when Underlined is set;
			// otherwise there is no underline.
			paragraphStyleHeader.Underline = _defaultHeaderStyle.Underlined ? _defaultHeaderStyle.UnderlineType.ToUnderlineType() : UnderlineType.None;
			paragraphStyleHeader.Bold =  _defaultHeaderStyle.Bold;
			paragraphStyleHeader.Italic = _defaultHeaderStyle.Kursiv;
			paragraphStyleHeader.AllCaps = _defaultHeaderStyle.ToUpper;
			// Colors are stored as ARGB integers.
			paragraphStyleHeader.ForeColor = Color.FromArgb(_defaultHeaderStyle.ForeColor);
			paragraphStyleHeader.BackColor = Color.FromArgb(_defaultHeaderStyle.BackColor);
			// The alignment text is parsed as a ParagraphAlignment name; anything that does not
			// parse, including null, gives Center.
			paragraphStyleHeader.Alignment = Enum.TryParse(_defaultHeaderStyle.HorizontalAlign, out ParagraphAlignment resHeader) ? resHeader : ParagraphAlignment.Center;

			document.ParagraphStyles.Add(paragraphStyleHeader);
		}

		//Default Style für Titelseite und spätere überschriften
		private void SetDefaultParagraphStyleTitle(Document document)
		{

			// Same properties as the heading style, registered under the TITLE- prefix and used
			// for the cover title.
			ParagraphStyle paragraphStyleTitle = document.ParagraphStyles.CreateNew();
			paragraphStyleTitle.Name = TitlePrefix + _defaultHeaderStyle.HeaderStyleName;

			paragraphStyleTitle.FontName = _defaultHeaderStyle.Font;
			paragraphStyleTitle.FontSize = (float)_defaultHeaderStyle.FontSize;
			paragraphStyleTitle.Underline = _defaultHeaderStyle.Underlined ? _defaultHeaderStyle.UnderlineType.ToUnderlineType() : UnderlineType.None;
			paragraphStyleTitle.Bold =  _defaultHeaderStyle.Bold;
			paragraphStyleTitle.Italic = _defaultHeaderStyle.Kursiv;
			paragraphStyleTitle.AllCaps = _defaultHeaderStyle.ToUpper;
			paragraphStyleTitle.ForeColor = Color.FromArgb(_defaultHeaderStyle.ForeColor);
			paragraphStyleTitle.BackColor = Color.FromArgb(_defaultHeaderStyle.BackColor);
			paragraphStyleTitle.Alignment = Enum.TryParse(_defaultHeaderStyle.HorizontalAlign, out ParagraphAlignment resTitle) ? resTitle : ParagraphAlignment.Center;

			document.ParagraphStyles.Add(paragraphStyleTitle);
		}

		//Normales Speichern der Style Daten im Word Dokument
		private IList<TableStyle> CreateTableStyles(Document document, List<WordDocStyle> docStyles)
		{
			IList<TableStyle> tableStyles = new List<TableStyle>();

			// The document's first existing table style heads the returned list, ahead of the
			// three new styles.
			tableStyles.Add(document.TableStyles[0]);

			foreach (WordDocStyle docStyle in docStyles)
			{
				TableStyle tableStyle = document.TableStyles.CreateNew();
				tableStyle.Name = docStyle.StyleName;

				// cell padding in inches
				const float siePaddingInInches = (float)0.08;

				// All six borders share one color and one line style.
				tableStyle.TableBorders.Bottom.LineColor = docStyle.TableBorderColor;
				tableStyle.TableBorders.InsideHorizontalBorder.LineColor = docStyle.TableBorderColor;
				tableStyle.TableBorders.InsideVerticalBorder.LineColor = docStyle.TableBorderColor;
				tableStyle.TableBorders.Left.LineColor = docStyle.TableBorderColor;
				tableStyle.TableBorders.Right.LineColor = docStyle.TableBorderColor;
				tableStyle.TableBorders.Top.LineColor = docStyle.TableBorderColor;

				tableStyle.TableBorders.Bottom.LineStyle = docStyle.TableBorderLineStyle;
				tableStyle.TableBorders.InsideHorizontalBorder.LineStyle = docStyle.TableBorderLineStyle;
				tableStyle.TableBorders.InsideVerticalBorder.LineStyle = docStyle.TableBorderLineStyle;
				tableStyle.TableBorders.Left.LineStyle = docStyle.TableBorderLineStyle;
				tableStyle.TableBorders.Right.LineStyle = docStyle.TableBorderLineStyle;
				tableStyle.TableBorders.Top.LineStyle = docStyle.TableBorderLineStyle;

				tableStyle.FontName = _defaultStyle?.DefaultFont ?? DefaultFont;
				tableStyle.LineSpacingType = ParagraphLineSpacing.Single;

				// 0.08 inch becomes 24 document units, since a document unit is 1/300 inch.
				tableStyle.RightPadding = Units.InchesToDocumentsF(siePaddingInInches);
				tableStyle.LeftPadding = Units.InchesToDocumentsF(siePaddingInInches);

				// The mode decides the header highlighting: HeaderTop gets only the first-row
				// style, HeaderLeft only the first-column style, and HeaderTopAndLeft both.
				if (docStyle.Mode != WordDocTableHeaderMode.HeaderLeft)
				{
					TableConditionalStyle firstRowInTableStyle = tableStyle.ConditionalStyleProperties.CreateConditionalStyle(ConditionalTableStyleFormattingTypes.FirstRow);
					firstRowInTableStyle.CellBackgroundColor = docStyle.TableHeaderBackgroundColor;
					firstRowInTableStyle.Bold = docStyle.TableHeaderBold;
					firstRowInTableStyle.FontName = _defaultStyle?.DefaultFont ?? DefaultFont;
				}

				if (docStyle.Mode != WordDocTableHeaderMode.HeaderTop)
				{
					TableConditionalStyle firstColumnInTableStyle = tableStyle.ConditionalStyleProperties.CreateConditionalStyle(ConditionalTableStyleFormattingTypes.FirstColumn);
					firstColumnInTableStyle.CellBackgroundColor = docStyle.TableHeaderBackgroundColor;
					firstColumnInTableStyle.Bold = docStyle.TableHeaderBold;
					firstColumnInTableStyle.FontName = _defaultStyle?.DefaultFont ?? DefaultFont;
				}

				// Odd-row banding is added only when a banding color is given.
				if(docStyle.TableOddRowBackgroundColor.HasValue)
				{
					TableConditionalStyle bandedRowTableStyle = tableStyle.ConditionalStyleProperties.CreateConditionalStyle(ConditionalTableStyleFormattingTypes.OddRowBanding);
					bandedRowTableStyle.CellBackgroundColor = docStyle.TableOddRowBackgroundColor.Value;
				}
				

				// Adding the style to the document lets InsertTable find it by name later.
				document.TableStyles.Add(tableStyle);
				tableStyles.Add(tableStyle);
			}
			return tableStyles;
		}


		private ParagraphStyle GetParagraphStyle(Document document, WordDocParagraphStyles paragraphStyle)
		{
		
		// When a heading style is loaded, Title maps to the TITLE- style and every heading level
		// maps to the one shared HDR- style; both lookups rely on the registration done in
		// MergeDocParts.
		if(paragraphStyle != WordDocParagraphStyles.Text && _defaultHeaderStyle != null)
		{
			if (paragraphStyle == WordDocParagraphStyles.Title)
			{
				ParagraphStyle paragraphStyleMain = document.ParagraphStyles.FirstOrDefault(x => x.Name == TitlePrefix + _defaultHeaderStyle?.HeaderStyleName);
				paragraphStyleMain.FontSize = (float)_defaultHeaderStyle.FontSize;
				return paragraphStyleMain;
			} 
			else 
			{
				ParagraphStyle paragraphStyleHeader = document.ParagraphStyles.FirstOrDefault(x => x.Name == HeaderPrefix + _defaultHeaderStyle?.HeaderStyleName);
				// Because the HDR- style is shared by all levels, its outline level ends up as the
				// last level requested, and its size is forced to 14 on every call.
				paragraphStyleHeader.OutlineLevel = (int)paragraphStyle;
				paragraphStyleHeader.FontSize = 14;
				return paragraphStyleHeader;
			}
		}
		else {
				// Without a loaded heading style, styles are created on first request and found by
				// name afterwards, so each exists once per document.
				switch (paragraphStyle)
				{
					case WordDocParagraphStyles.Text:
						// The document's first paragraph style serves as normal text, and its font
						// is reassigned on each call.
						ParagraphStyle normalStyle = document.ParagraphStyles[0];
						normalStyle.FontName = _defaultStyle?.DefaultFont ?? DefaultFont;
						return normalStyle;
					case WordDocParagraphStyles.Title:
						const string titleStyleName = "Titel";
						ParagraphStyle titleStyle = document.ParagraphStyles.FirstOrDefault(f => f.Name == titleStyleName);
						if (titleStyle != null)
							return titleStyle;

						titleStyle = document.ParagraphStyles.CreateNew();
						titleStyle.Name = titleStyleName;
						// The normal text style is both parent and next style, so the title
						// inherits from it and the paragraph after a title returns to normal text.
						titleStyle.Parent = GetParagraphStyle(document, WordDocParagraphStyles.Text);
						titleStyle.NextStyle = titleStyle.Parent;
						titleStyle.FontSize = 28;
						titleStyle.Alignment = ParagraphAlignment.Center;
						titleStyle.FontName = _defaultStyle?.DefaultFont ?? DefaultFont;
						document.ParagraphStyles.Add(titleStyle);
						return titleStyle;
					case WordDocParagraphStyles.Header1:
					case WordDocParagraphStyles.Header2:
					case WordDocParagraphStyles.Header3:
					case WordDocParagraphStyles.Header4:
					case WordDocParagraphStyles.Header5:
					case WordDocParagraphStyles.Header6:
					case WordDocParagraphStyles.Header7:
					case WordDocParagraphStyles.Header8:
					case WordDocParagraphStyles.Header9:

						// The enum name goes into the style name, so Header2 gives "Header
						// Header2".
						string styleName = $"Header {paragraphStyle}";
						ParagraphStyle headerStyle = document.ParagraphStyles.FirstOrDefault(f => f.Name == styleName);
						if (headerStyle != null)
							return headerStyle;

						headerStyle = document.ParagraphStyles.CreateNew();
						headerStyle.Name = styleName;
						headerStyle.Parent = GetParagraphStyle(document, WordDocParagraphStyles.Text);
						headerStyle.NextStyle = headerStyle.Parent;
						headerStyle.LineSpacingType = ParagraphLineSpacing.Double;
						headerStyle.Bold = true;
						headerStyle.OutlineLevel = (int)paragraphStyle;
						// Header1 uses 16 pt and Header2 14 pt; deeper levels keep the parent's
						// size and differ only by bold, double spacing and outline level.
						if (paragraphStyle == WordDocParagraphStyles.Header1)
							headerStyle.FontSize = 16;
						else if (paragraphStyle == WordDocParagraphStyles.Header2)
							headerStyle.FontSize = 14;
						document.ParagraphStyles.Add(headerStyle);
						return headerStyle;
					// Any value other than Text, Title and the nine header levels throws, for
					// example a number cast to the enum that lies outside it.
					default:
						throw new ArgumentOutOfRangeException(nameof(paragraphStyle));
			}
		}
		}

		/// <summary>
		/// Writes the root title in the Title style when NameAsHeader is set, then the root's RTF
		/// content, then a form feed so that the table of contents starts on a new page.
		/// </summary>
		private void AddCover(Document document, IWordDocPart docPart)
		{
			if (docPart.NameAsHeader)
			{
				DocumentRange title = document.AppendText(docPart.Name + Environment.NewLine);
				ParagraphProperties titleParagraphProperties = document.BeginUpdateParagraphs(title);
				titleParagraphProperties.Style = GetParagraphStyle(document, WordDocParagraphStyles.Title);
				document.EndUpdateParagraphs(titleParagraphProperties);
			}

			document.AppendText(Environment.NewLine);

			// Unlike AddDocPartBody, this check tests the raw RTF string rather than its plain
			// text.
			if (!string.IsNullOrWhiteSpace(docPart.ContentRtf))
			{
				// With writeAll, header and footer markers are stamped on every section that
				// exists at this point, including the cover.
				AppendRtfText(document, docPart, true);

				document.AppendText(Environment.NewLine);
			}

			//add page break
			document.AppendText('\f'.ToString());
		}

		/// <summary>
		/// Writes a bold, upper-case heading and a TOC field with hyperlinked entries; the field is
		/// filled again by the document-wide update in MergeDocParts once all headings exist.
		/// </summary>
		private void AddTableOfContent(Document document)
		{
			DocumentRange toc = document.AppendText("Inhaltsverzeichnis" + Environment.NewLine);
			CharacterProperties tocCharacter = document.BeginUpdateCharacters(toc);
			tocCharacter.FontSize = 16;
			tocCharacter.Bold = true;
			tocCharacter.AllCaps = true;
			document.EndUpdateCharacters(tocCharacter);

			toc = document.AppendText(Environment.NewLine + Environment.NewLine);
			document.BeginUpdate();
			document.Fields.Create(toc.End, "TOC \\h");
			document.EndUpdate();
			document.Fields.Update();

			document.AppendText(Environment.NewLine);
			// This insertion guarantees at least two sections, which MergeDocParts relies on when
			// it indexes Sections[1]; DifferentFirstPage gives the first page of the new section
			// its own header and footer.
			var section = document.InsertSection(toc.End);
			section.DifferentFirstPage = true;
		}
	}
}
