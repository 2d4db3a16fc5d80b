/*
 * Holds process-wide static fields. There is a current set (ProfileData, ProfileName,
 * ProfileMacro1 to ProfileMacro20) and ten numbered sets, Profile1 to Profile10, each with Data,
 * Name and Macro1 to Macro20 buffers. It also holds an HDDProfileData buffer and eleven
 * single-byte values. The class has no methods, so all reading and writing happens in other code,
 * and every caller shares these same fields. Only ProfileData and the eleven Name buffers are
 * allocated here. Every other array field starts as null and must be assigned before its elements
 * are used.
 */
namespace EEPROM
{
    /// <summary>
    /// As a static class it cannot be instantiated or subclassed. The runtime runs the field
    /// initializers before these fields are first used, so the allocated buffers already exist,
    /// zero-filled, on first access.
    /// </summary>
    static class EEPROMAddress
    {
        /// <summary>
        /// This 78-byte buffer starts as all zeros and is the only Data buffer given a size here;
        /// Profile1Data to Profile10Data start null. Writing to an element changes the data seen
        /// through every reference to this array. Assigning a new array replaces it only for code
        /// that reads the field afterwards.
        /// </summary>
        public static byte[] ProfileData = new byte[78];
        /// <summary>
        /// This 46-byte buffer starts zeroed and has the same length as each numbered Name buffer,
        /// so a full-length Array.Copy between any two of them fits exactly. Copying 47 or more
        /// bytes would throw ArgumentException.
        /// </summary>
        public static byte[] ProfileName = new byte[46];
      
        /// <summary>
        /// The twenty Macro fields of the current set are declared without initializers, so each is
        /// null until other code assigns an array. No length is fixed here, so any size limit has
        /// to be enforced where the arrays are created.
        /// </summary>
        public static byte[] ProfileMacro1; 
        public static byte[] ProfileMacro2;  
        public static byte[] ProfileMacro3;  
        public static byte[] ProfileMacro4;   
        public static byte[] ProfileMacro5;  
        public static byte[] ProfileMacro6;
        public static byte[] ProfileMacro7;  
        public static byte[] ProfileMacro8;  
        public static byte[] ProfileMacro9;   
        public static byte[] ProfileMacro10;
        public static byte[] ProfileMacro11;   
        public static byte[] ProfileMacro12;  
        public static byte[] ProfileMacro13;
        public static byte[] ProfileMacro14;   
        public static byte[] ProfileMacro15;  
        public static byte[] ProfileMacro16;
        public static byte[] ProfileMacro17;  
        public static byte[] ProfileMacro18;  
        public static byte[] ProfileMacro19;   
        public static byte[] ProfileMacro20; 

        /// <summary>
        /// Profile1Data has no initializer and stays null until assigned. Copying ProfileData into
        /// it with Array.Copy while it is still null throws ArgumentNullException, so a destination
        /// of at least 78 bytes has to be assigned first.
        /// </summary>
        public static byte[] Profile1Data;
        /// <summary>
        /// Like ProfileName, this is a 46-byte zeroed buffer that exists from first access. Reading
        /// it never hits null unless other code sets the field to null.
        /// </summary>
        public static byte[] Profile1Name = new byte[46];
        /// <summary>
        /// Profile1Macro1 to Profile1Macro20 follow the same pattern as the current set's macros:
        /// null until assigned, with no length fixed here.
        /// </summary>
        public static byte[] Profile1Macro1;
        public static byte[] Profile1Macro2;
        public static byte[] Profile1Macro3;
        public static byte[] Profile1Macro4;
        public static byte[] Profile1Macro5;
        public static byte[] Profile1Macro6;
        public static byte[] Profile1Macro7;
        public static byte[] Profile1Macro8;
        public static byte[] Profile1Macro9;
        public static byte[] Profile1Macro10;
        public static byte[] Profile1Macro11;
        public static byte[] Profile1Macro12;
        public static byte[] Profile1Macro13;
        public static byte[] Profile1Macro14;
        public static byte[] Profile1Macro15;
        public static byte[] Profile1Macro16;
        public static byte[] Profile1Macro17;
        public static byte[] Profile1Macro18;
        public static byte[] Profile1Macro19;
        public static byte[] Profile1Macro20;

        /// <summary>
        /// Profile2 repeats the Profile1 layout: a Data field that starts null, a preallocated
        /// 46-byte Name, and twenty Macro fields that start null.
        /// </summary>
        public static byte[] Profile2Data;
        /// <summary>
        /// Profile2Name gets its own 46-byte array, separate from every other Name buffer, so
        /// writing to one profile's name leaves the others unchanged unless code makes two fields
        /// share one array.
        /// </summary>
        public static byte[] Profile2Name = new byte[46];
        public static byte[] Profile2Macro1;
        public static byte[] Profile2Macro2;
        public static byte[] Profile2Macro3;
        public static byte[] Profile2Macro4;
        public static byte[] Profile2Macro5;
        public static byte[] Profile2Macro6;
        public static byte[] Profile2Macro7;
        public static byte[] Profile2Macro8;
        public static byte[] Profile2Macro9;
        public static byte[] Profile2Macro10;
        public static byte[] Profile2Macro11;
        public static byte[] Profile2Macro12;
        public static byte[] Profile2Macro13;
        public static byte[] Profile2Macro14;
        public static byte[] Profile2Macro15;
        public static byte[] Profile2Macro16;
        public static byte[] Profile2Macro17;
        public static byte[] Profile2Macro18;
        public static byte[] Profile2Macro19;
        public static byte[] Profile2Macro20;

        public static byte[] Profile3Data;
        public static byte[] Profile3Name = new byte[46];
        public static byte[] Profile3Macro1;
        public static byte[] Profile3Macro2;
        public static byte[] Profile3Macro3;
        public static byte[] Profile3Macro4;
        public static byte[] Profile3Macro5;
        public static byte[] Profile3Macro6;
        public static byte[] Profile3Macro7;
        public static byte[] Profile3Macro8;
        public static byte[] Profile3Macro9;
        public static byte[] Profile3Macro10;
        public static byte[] Profile3Macro11;
        public static byte[] Profile3Macro12;
        public static byte[] Profile3Macro13;
        public static byte[] Profile3Macro14;
        public static byte[] Profile3Macro15;
        public static byte[] Profile3Macro16;
        public static byte[] Profile3Macro17;
        public static byte[] Profile3Macro18;
        public static byte[] Profile3Macro19;
        public static byte[] Profile3Macro20;

        /// <summary>
        /// Profile4 follows the same layout. Only its Name field is usable without first assigning
        /// an array.
        /// </summary>
        public static byte[] Profile4Data;
        public static byte[] Profile4Name = new byte[46];
        public static byte[] Profile4Macro1;
        public static byte[] Profile4Macro2;
        public static byte[] Profile4Macro3;
        public static byte[] Profile4Macro4;
        public static byte[] Profile4Macro5;
        public static byte[] Profile4Macro6;
        public static byte[] Profile4Macro7;
        public static byte[] Profile4Macro8;
        public static byte[] Profile4Macro9;
        public static byte[] Profile4Macro10;
        public static byte[] Profile4Macro11;
        public static byte[] Profile4Macro12;
        public static byte[] Profile4Macro13;
        public static byte[] Profile4Macro14;
        public static byte[] Profile4Macro15;
        public static byte[] Profile4Macro16;
        public static byte[] Profile4Macro17;
        public static byte[] Profile4Macro18;
        public static byte[] Profile4Macro19;
        public static byte[] Profile4Macro20;

        public static byte[] Profile5Data;
        public static byte[] Profile5Name = new byte[46];
        public static byte[] Profile5Macro1;
        public static byte[] Profile5Macro2;
        public static byte[] Profile5Macro3;
        public static byte[] Profile5Macro4;
        public static byte[] Profile5Macro5;
        public static byte[] Profile5Macro6;
        public static byte[] Profile5Macro7;
        public static byte[] Profile5Macro8;
        public static byte[] Profile5Macro9;
        public static byte[] Profile5Macro10;
        public static byte[] Profile5Macro11;
        public static byte[] Profile5Macro12;
        public static byte[] Profile5Macro13;
        public static byte[] Profile5Macro14;
        public static byte[] Profile5Macro15;
        public static byte[] Profile5Macro16;
        public static byte[] Profile5Macro17;
        public static byte[] Profile5Macro18;
        public static byte[] Profile5Macro19;
        public static byte[] Profile5Macro20;

        /// <summary>
        /// Profile6Data also starts null, like every numbered Data field, so a null check or an
        /// assignment is needed before indexing into it.
        /// </summary>
        public static byte[] Profile6Data;
        public static byte[] Profile6Name = new byte[46];
        public static byte[] Profile6Macro1;
        public static byte[] Profile6Macro2;
        public static byte[] Profile6Macro3;
        public static byte[] Profile6Macro4;
        public static byte[] Profile6Macro5;
        public static byte[] Profile6Macro6;
        public static byte[] Profile6Macro7;
        public static byte[] Profile6Macro8;
        public static byte[] Profile6Macro9;
        public static byte[] Profile6Macro10;
        public static byte[] Profile6Macro11;
        public static byte[] Profile6Macro12;
        public static byte[] Profile6Macro13;
        public static byte[] Profile6Macro14;
        public static byte[] Profile6Macro15;
        public static byte[] Profile6Macro16;
        public static byte[] Profile6Macro17;
        public static byte[] Profile6Macro18;
        public static byte[] Profile6Macro19;
        public static byte[] Profile6Macro20;

        public static byte[] Profile7Data;
        public static byte[] Profile7Name = new byte[46];
        public static byte[] Profile7Macro1;
        public static byte[] Profile7Macro2;
        public static byte[] Profile7Macro3;
        public static byte[] Profile7Macro4;
        public static byte[] Profile7Macro5;
        public static byte[] Profile7Macro6;
        public static byte[] Profile7Macro7;
        public static byte[] Profile7Macro8;
        public static byte[] Profile7Macro9;
        public static byte[] Profile7Macro10;
        public static byte[] Profile7Macro11;
        public static byte[] Profile7Macro12;
        public static byte[] Profile7Macro13;
        public static byte[] Profile7Macro14;
        public static byte[] Profile7Macro15;
        public static byte[] Profile7Macro16;
        public static byte[] Profile7Macro17;
        public static byte[] Profile7Macro18;
        public static byte[] Profile7Macro19;
        public static byte[] Profile7Macro20;

        public static byte[] Profile8Data;
        public static byte[] Profile8Name = new byte[46];
        public static byte[] Profile8Macro1;
        public static byte[] Profile8Macro2;
        public static byte[] Profile8Macro3;
        public static byte[] Profile8Macro4;
        public static byte[] Profile8Macro5;
        public static byte[] Profile8Macro6;
        public static byte[] Profile8Macro7;
        public static byte[] Profile8Macro8;
        public static byte[] Profile8Macro9;
        public static byte[] Profile8Macro10;
        public static byte[] Profile8Macro11;
        public static byte[] Profile8Macro12;
        public static byte[] Profile8Macro13;
        public static byte[] Profile8Macro14;
        public static byte[] Profile8Macro15;
        public static byte[] Profile8Macro16;
        public static byte[] Profile8Macro17;
        public static byte[] Profile8Macro18;
        public static byte[] Profile8Macro19;
        public static byte[] Profile8Macro20;

        /// <summary>
        /// Profile9 follows the same layout as the other numbered sets.
        /// </summary>
        public static byte[] Profile9Data;
        public static byte[] Profile9Name = new byte[46];
        public static byte[] Profile9Macro1;
        public static byte[] Profile9Macro2;
        public static byte[] Profile9Macro3;
        public static byte[] Profile9Macro4;
        public static byte[] Profile9Macro5;
        public static byte[] Profile9Macro6;
        public static byte[] Profile9Macro7;
        public static byte[] Profile9Macro8;
        public static byte[] Profile9Macro9;
        public static byte[] Profile9Macro10;
        public static byte[] Profile9Macro11;
        public static byte[] Profile9Macro12;
        public static byte[] Profile9Macro13;
        public static byte[] Profile9Macro14;
        public static byte[] Profile9Macro15;
        public static byte[] Profile9Macro16;
        public static byte[] Profile9Macro17;
        public static byte[] Profile9Macro18;
        public static byte[] Profile9Macro19;
        public static byte[] Profile9Macro20;

        /// <summary>
        /// Profile10Data is the last of the ten numbered Data fields, each declared with no
        /// initializer.
        /// </summary>
        public static byte[] Profile10Data;
        /// <summary>
        /// Profile10Name is the last preallocated 46-byte Name buffer. Counting ProfileName, eleven
        /// such buffers exist from first access.
        /// </summary>
        public static byte[] Profile10Name = new byte[46];
        /// <summary>
        /// Profile10Macro1 to Profile10Macro20 complete the two hundred numbered Macro fields, all
        /// null until assigned.
        /// </summary>
        public static byte[] Profile10Macro1;
        public static byte[] Profile10Macro2;
        public static byte[] Profile10Macro3;
        public static byte[] Profile10Macro4;
        public static byte[] Profile10Macro5;
        public static byte[] Profile10Macro6;
        public static byte[] Profile10Macro7;
        public static byte[] Profile10Macro8;
        public static byte[] Profile10Macro9;
        public static byte[] Profile10Macro10;
        public static byte[] Profile10Macro11;
        public static byte[] Profile10Macro12;
        public static byte[] Profile10Macro13;
        public static byte[] Profile10Macro14;
        public static byte[] Profile10Macro15;
        public static byte[] Profile10Macro16;
        public static byte[] Profile10Macro17;
        public static byte[] Profile10Macro18;
        public static byte[] Profile10Macro19;
        public static byte[] Profile10Macro20;

        /// <summary>
        /// HDDProfileData has no initializer or fixed size. It is null until other code assigns an
        /// array, and its length depends on that array.
        /// </summary>
        public static byte[] HDDProfileData;
        /// <summary>
        /// PL and P1L to P10L are eleven byte fields that start at 0 and can hold 0 to 255. In C#,
        /// byte arithmetic produces an int, so storing a result back needs a cast. An unchecked
        /// cast wraps, so 255 + 1 stored back gives 0.
        /// </summary>
        public static byte PL;
        public static byte P1L;
        public static byte P2L;
        public static byte P3L;
        public static byte P4L;
        public static byte P5L;
        public static byte P6L;
        public static byte P7L;
        public static byte P8L;
        public static byte P9L;
        /// <summary>
        /// No code here ties P10L or any other byte field to a buffer's length. Any relationship
        /// between these values and the arrays has to be kept by the code that writes them.
        /// </summary>
        public static byte P10L;
    }
}
