namespace NORVORA.eFaxDeveloper
{
    /// <summary>
    /// Document types, named as the lowercase file extensions that stand in the XML.
    /// </summary>
    public enum FaxFileType
    {
        pdf,
        tif,
        doc,
        docx,
        xls,
        xlsx,
        ppt,
        pptx,
        txt,
        rtf,
        html
    }
}
