/*
 * Loads a binary set-play file into an object tree and writes it back in the same byte order.
 * Setplay reads a fixed header, then a count of Standing records; each Standing reads its own
 * header and a count of Player records, and each Player reads a count of fixed-size Movement
 * records, all from one shared reader. Save walks the same tree with one shared writer, so every
 * count field must not exceed its array's length for the layout to stay intact. Util converts
 * between the file's logarithmic 16-bit values, meters and integer field coordinates.
 */
using System;
using System.IO;

namespace FreeKickMaster
{
    public class Setplay
    {
        /// <summary>
        /// File name
        /// </summary>
        public String m_FileName;

        /// <summary>
        /// Action ID
        /// </summary>
        public Int32 m_ActionId;

        /// <summary>
        /// Scheme ID
        /// </summary>
        public Int32 m_SchemeId;

        /// <summary>
        /// Position ID
        /// </summary>
        public Int32 m_PositionId;

        /// <summary>
        /// This and the next three fields are stored on file as Int16 and widened here; Save casts
        /// them back to short, so values outside -32768..32767 wrap.
        /// </summary>
        public Int32 m_UnkBallX;

        public Int32 m_BallX;

        public Int32 m_UnkBallY;

        public Int32 m_BallY;

        public Int32 m_NStandings;

        public Standing [] m_Standings;

        /// <summary>
        /// Raw 32-byte block; Save writes every byte of this array, so it must stay exactly 32
        /// bytes long to keep the layout.
        /// </summary>
        public byte[] m_Name;        

        /// <summary>
        /// Header is 56 bytes (three Int32, four Int16, one Int32 count, 32 name bytes); the
        /// Standing records follow immediately, in file order.
        /// </summary>
        public Setplay(String fileName)
        {           
            FileStream fs = new FileStream(fileName, FileMode.Open);
            if (fs == null)
                return;

            BinaryReader r = new BinaryReader(fs);
            if (r == null)
                return;

            m_FileName = fileName;
            m_ActionId = r.ReadInt32();
            m_SchemeId = r.ReadInt32();
            m_PositionId = r.ReadInt32();
            m_UnkBallX = r.ReadInt16();
            m_BallX = r.ReadInt16();
            m_UnkBallY = r.ReadInt16();
            m_BallY = r.ReadInt16();
            m_NStandings = r.ReadInt32();
            m_Name = r.ReadBytes(32);

            // The array is sized from the count read from the file, so a zero count gives an empty
            // array and no further reads.
            m_Standings = new Standing[m_NStandings];  
            for (int i = 0; i < m_NStandings; i++)
            {
                m_Standings[i] = new Standing(r);   
            }

            r.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes fields in exactly the order the constructor reads them, from the start of the
        /// existing file.
        /// </summary>
        public void Save()
        {
            FileStream fs = new FileStream(m_FileName, FileMode.Open);
            if (fs == null)
                return;

            BinaryWriter w = new BinaryWriter(fs);
            if (w == null)
                return;

            w.Write(m_ActionId);
            w.Write(m_SchemeId);
            w.Write(m_PositionId);
            w.Write((short)m_UnkBallX);
            w.Write((short)m_BallX);
            w.Write((short)m_UnkBallY);
            w.Write((short)m_BallY);
            w.Write(m_NStandings);
            w.Write(m_Name);

            // Iterates m_NStandings, not the array length, so that count must agree with
            // m_Standings.
            for (int i = 0; i < m_NStandings; i++)
            {
                m_Standings[i].Save(w);
            }

            w.Close();
            fs.Close(); 
        }

        /// <summary>
        /// Gives the bare file name, e.g. "sets/corner1.dat" becomes "corner1".
        /// </summary>
        public override String ToString()
        {
            return Path.GetFileNameWithoutExtension(m_FileName);
        }
    }

    public class Standing
    {
        public Int32 m_Action;

        public Int32 m_AngleVersus;

        public Int32 m_UnkAngle;

        public Int32 m_Angle;

        public Int32 m_UnkX;

        public Int32 m_X;

        public Int32 m_UnkY;

        public Int32 m_Y;

        public Int32 m_NPlayers;

        public Player[] m_Players;   

        /// <summary>
        /// Reads a 24-byte header (two Int32, six Int16, one Int32 count) and then that many Player
        /// records.
        /// </summary>
        public Standing(BinaryReader r)
        {
            m_Action = r.ReadInt32();              
            m_AngleVersus = r.ReadInt32();      

            m_UnkAngle = r.ReadInt16();
            m_Angle = r.ReadInt16();
            m_UnkX = r.ReadInt16();
            m_X = r.ReadInt16();
            m_UnkY = r.ReadInt16();
            m_Y = r.ReadInt16();

            m_NPlayers = r.ReadInt32();

            m_Players = new Player[m_NPlayers]; 
            for (int i = 0; i < m_NPlayers; i++)
            {
                m_Players[i] = new Player(r);   
            }
        }

        public void Save(BinaryWriter w)
        {
            w.Write(m_Action);
            w.Write(m_AngleVersus);

            w.Write((short)m_UnkAngle);
            w.Write((short)m_Angle);
            w.Write((short)m_UnkX);
            w.Write((short)m_X);
            w.Write((short)m_UnkY);
            w.Write((short)m_Y);

            w.Write(m_NPlayers);
            for (int i = 0; i < m_NPlayers; i++)
            {
                m_Players[i].Save(w);
            }
        }
    }

    public class Player
    {
        public Int32 m_Team;

        public Int32 m_Unk1;

        public Int32 m_Unk2;

        public Int32 m_NMovements;

        public Int32 m_Control;

        public Movement[]  m_Movements;   

        /// <summary>
        /// The movement count comes before m_Control in the file, so both reading and Save keep
        /// that order.
        /// </summary>
        public Player(BinaryReader r)
        {
            m_Team = r.ReadInt32();              
            m_Unk1 = r.ReadInt32();              
            m_Unk2 = r.ReadInt32();              
            m_NMovements = r.ReadInt32();          
            m_Control = r.ReadInt32();                

            m_Movements = new Movement[m_NMovements];
            for (int i = 0; i < m_NMovements; i++)
            {
                m_Movements[i] = new Movement(r);   
            }
        }

        public void Save(BinaryWriter w)
        {
            w.Write(m_Team);
            w.Write(m_Unk1);
            w.Write(m_Unk2);

            w.Write(m_NMovements);
            w.Write(m_Control);

            for (int i = 0; i < m_NMovements; i++)
            {
                m_Movements[i].Save(w);
            }
        }
    }

    /// <summary>
    /// Fixed 20-byte record: four Int16 values followed by a 12-byte raw block that Save writes
    /// back unchanged.
    /// </summary>
    public class Movement
    {
        public Int32 m_UnkX;

        public Int32 m_X;

        public Int32 m_UnkY;

        public Int32 m_Y;

        public byte[] m_Tail;

        public Movement(BinaryReader r)
        {  
            m_UnkX = r.ReadInt16();
            m_X = r.ReadInt16();
            m_UnkY = r.ReadInt16();
            m_Y = r.ReadInt16();
            m_Tail = r.ReadBytes(12);
        }

        public void Save(BinaryWriter w)
        {
            w.Write((short)m_UnkX);
            w.Write((short)m_X);
            w.Write((short)m_UnkY);
            w.Write((short)m_Y);
            w.Write(m_Tail);
        }
    }

    public class Util
    {
        /// <summary>
        /// Maps a file value to meters on a base-4 log scale centred on 0x4000; e.g. 16640 gives x
        /// = 1 and (4 - 1) / 28 = 0.107, while 0x4000 itself gives 0.
        /// </summary>
        public static double FileToMeters(int i)
        {
            if (i == 0.0)
                return 0.0;
                
            double x, m;            
            
            if (i > 0)
            {
                x = (i - 0x4000) / 256.0;
                m = (Math.Pow(4, x) - 1) / 28.0;
            }
            else
            {
                // Inverse of the negative branch of MetersToFile: -16128 gives x = -1 and m = -(4
                // - 1) / 28 = -0.107.
                x = (-i - 0x4000) / 256.0;
                m = -(Math.Pow(4, -x) - 1) / 28.0;
            }           

            return m;
        }

        /// <summary>
        /// Inverse of FileToMeters, truncating toward zero; 0.107 m gives 256 * log4(4) + 0x4000 =
        /// 16640, and -0.107 m gives 256 - 0x4000 = -16128.
        /// </summary>
        public static int MetersToFile(double m)
        {
            if (m == 0.0)
                return 0;
            
            int i;

            if (m > 0)
                i = (int)(256.0 * Math.Log(1.0 + 28.0 * m, 4.0) + 0x4000);
            else
                i = (int)(256.0 * Math.Log(1.0 - 28.0 * m, 4.0) - 0x4000);

            return i;
        }

        /// <summary>
        /// Decodes x exactly as FileToMeters does but chooses the sign from x and divides by 5.7;
        /// 16640 gives 3 / 5.7 = 0.526 and -16128 gives -0.526.
        /// </summary>
        public static double FileToAngle(int i)
        {
            if (i == 0.0)
                return 0.0;

            double x, a;

            if (i > 0)
            {
                x = (i - 0x4000) / 256.0;
            }
            else
            {
                x = (-i - 0x4000) / 256.0;
            }

            if (x > 0)
            {
                a = (Math.Pow(4, x) - 1) / 5.7;
            }
            else
            {
                a = -(Math.Pow(4, -x) - 1) / 5.7;
            }

            return a;
        }

        public static int MetersToFieldX(double m)
        {
            // Maps -38..38 m linearly onto 8..376, the +8.5 rounding positive results; 0 m gives
            // 192.
            return (int)((m + 38) * 368 / 76 + 16.5 - 8.0);
        }

        public static double FieldXToMeters(int p)
        {
	        // Inverse of MetersToFieldX: 192 gives 184 * 76 / 368 - 38 = 0.
	        return ((double)(p - 16 + 8) * 76.0 / 368.0) - 38.0;
        }

        public static int MetersToFieldY(double m)
        {
            // The axis is reversed: 55 m gives 8, 0 m gives 267 and -55 m gives 526.
            return (int)((55.0 - m) * 518 / 110 + 16.5 - 8.0);
        }

        public static double FieldYToMeters(int p)
        {
	        return 55.0 - (double)(p - 16 + 8) * 110.0 / 518.0;
        }  

        /// <summary>
        /// These four helpers chain the log and linear conversions through meters, so each round
        /// trip may lose a unit to truncation.
        /// </summary>
        public static int FileToFieldX(int i)
        {
            return MetersToFieldX(FileToMeters(i));
        }

        public static int FileToFieldY(int i)
        {
            return MetersToFieldY(FileToMeters(i));
        }

        public static int FieldXToFile(int i)
        {
            return MetersToFile(FieldXToMeters(i));
        }

        public static int FieldYToFile(int i)
        {
            return MetersToFile(FieldYToMeters(i));
        }
    }
}
