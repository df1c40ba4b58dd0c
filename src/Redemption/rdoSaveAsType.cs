/*
 * Format codes for saving a Redemption item, passed to COM as the integer values listed.
 */
namespace Redemption
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoSaveAsType"), Guid("CA23DA0B-87D1-4FEC-AA2D-A3B634E515E9")]
    public enum rdoSaveAsType
    {
        /// <summary>
        /// Members are sorted by name, not value; the values 0 to 10 and 0x400 to 0x40A each occur
        /// once.
        /// </summary>
        olDoc = 4,
        olFTS = 0x40A,
        olHTML = 5,
        olHTMLEmbeddedImages = 0x409,
        olICal = 8,
        _olMHTML = 0x403,
        olMHTML = 10,
        olMHTMLNoHeaders = 0x404,
        olMHTMLWithAddresses = 0x408,
        olMSG = 3,
        olMSGUnicode = 9,
        olRFC822 = 0x400,
        olRFC822_Outlook = 0x0406,
        olRFC822_Redemption = 0x0407,
        olRTF = 1,
        olRTFNoHeaders = 0x402,
        olTemplate = 2,
        olTNEF = 0x401,
        olTXT = 0,
        olVCal = 7,
        olVCard = 6,
        olVToDo = 0x405
    }
}
