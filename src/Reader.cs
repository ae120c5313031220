/*
 * Declares an empty Reader class in the PDF_Convert namespace.
 */
namespace PDF_Convert
{
    class Reader
    {
    }
}
