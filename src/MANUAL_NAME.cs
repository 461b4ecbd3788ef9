/*
 * Holds one constant: the relative path of the PDF manual.
 */
using pfile;

public class MANUAL_NAME
{
    public const string csManual = ".\\Manual\\man-software-MITEZA-GM-75-de-en.pdf";
}  // class MANUAL_NAME
