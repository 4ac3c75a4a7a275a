using System;

namespace WebIO_TM
{
    /// <summary>
    /// Holds one house code string in sH and nothing else.
    /// </summary>
    class CHUCdata
    {
     public String sH;
     // h is for house code
    }

}
