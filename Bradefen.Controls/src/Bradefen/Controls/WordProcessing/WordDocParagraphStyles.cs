namespace Bradefen.Controls.WordProcessing
{
    /// <summary>
    /// Paragraph styles of the merged Word document; a part's tree level (0 = root) maps to Title and Header1..Header9.
    /// </summary>
    public enum WordDocParagraphStyles
    {
        Title = 0,
        Header1 = 1,
        Header2 = 2,
        Header3 = 3,
        Header4 = 4,
        Header5 = 5,
        Header6 = 6,
        Header7 = 7,
        Header8 = 8,
        Header9 = 9,
        Text = 10
    }
}
