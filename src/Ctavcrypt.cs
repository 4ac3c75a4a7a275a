/*
 * Scrambles a string with a repeating key and reverses it. tcrypt puts two random characters in
 * front of the key and shifts each character by a key character plus feedback from the previous
 * output. tdecrypt reads those two characters back to undo the shifts.
 */
using System;

namespace WebIO_TM
{
    class Ctavcrypt
    {
    public String m_sKey = "KEY_PLACEHOLDER";
    public String tcrypt(String sMsg)
    {
        String sRetStr = "";
        Int32 ic = 0; // first character key code
        Int32 ic2 = 0; // second character key code

        String sKeyUse = "";
        char cEvn = ' ';
        Int32 iEvn = 0;
        Int32 icc = 0;  // progressive for feedback calc
        Int32 messageLen = 0;
        Int32 keyLen = 0;

        Random r = new Random();
        // Both random characters fall in 65..122 and are sent in the output, so the receiver can
        // rebuild the key.
        ic = r.Next(0, 58) + 65; // random starting offset at 65 dec = A 
        ic2 = r.Next(0, 58) + 65;

        sKeyUse = (char)ic + "" + (char)ic2 + m_sKey; // concat random characters and key

        messageLen = sMsg.Length;
        keyLen = sKeyUse.Length;

        for (Int32 i = 0; i < messageLen; i++)
        {
            String sm=sKeyUse.Substring(i % keyLen, 1);

            Int32 iChar = (Int32)Char.Parse(sMsg.Substring(i,1));
            cEvn = Char.Parse(sm);
            iEvn = (Int32)cEvn;

            // For example, message 'A' (65) with key character 'B' (66) and feedback 0 gives 131,
            // which wraps to 37.
            iChar = iChar + iEvn + icc;
            if (iChar > 126)
            {
                iChar -= 94;
                if (iChar > 126)
                {
                    iChar -= 94;
                }
            }

            sRetStr += ((char)iChar).ToString(); // last run
            // Feedback comes from the output character, so tdecrypt can compute it from the
            // ciphertext alone; 37 gives 13.
            icc = iChar % 24;

        } // for

        // Ten header characters come first, then the two random ones, which is why tdecrypt starts
        // at index 12.
        sRetStr = "@@@@880000" + (char)ic + "" + (char)ic2 + sRetStr;
        Console.WriteLine("sEMsg=" + sRetStr);
        return sRetStr;
    } // tcrypt

    public String tdecrypt(String sMsg)
    {
        String sRetStr = "";
        String sKMsg = ""; // (random key chars + key)

        Int32 iEvn = 0;

        Int32 iChar = 0;

        Int32 icc = 0;

        Int32 ilc = 12; // header characters, then the two random key characters

        Int32 messageLen = 0;
        Int32 keyLen = 0;

        try
        {
            // A message shorter than twelve characters returns an empty string.
            sKMsg = sMsg.Substring(10, 2);
        }
        catch (ArgumentOutOfRangeException){return sRetStr;}
        sKMsg = sKMsg + m_sKey;

        messageLen = sMsg.Length;
        keyLen = sKMsg.Length;
        icc = 0;
        for (Int32 i = ilc; i < messageLen; i++)
        {
            iEvn = (Int32)Char.Parse(sKMsg.Substring((i - ilc) % keyLen, 1));
            iChar = (Int32)Char.Parse(sMsg.Substring(i,1));
            Int32 iSaveChar = iChar;

            iChar -= icc;

            iChar -= iEvn; //c-rand+key
            // Continuing the example, 37 minus 66 is -29, and adding 94 restores 65.
            if (iChar < 33) // not displayable
            {
                iChar += 94;
                if (iChar < 33)
                {
                    iChar += 94;
                }
            }
            sRetStr += ((char)iChar).ToString(); // last run
            icc = iSaveChar % 24;
        } // for
        Console.WriteLine("sUEMsg=" + sRetStr);
        return sRetStr;

    } // tdecrypt
  
    } // Ctavcrypt
}
