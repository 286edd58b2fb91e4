/*
 * Keeps the song list's layout and connection settings as public fields and moves them to and from
 * a text settings file. The constructor sets defaults. ReadConfig then overwrites only the fields
 * whose key appears in the file, and SaveConfig rewrites the whole file from the current values.
 * Both methods build the same path with VectorSerializer.Concat from the folder and
 * AddinStream.SaveProject(4293), and both use Encoding.Unicode (UTF-16).
 */
using System;
using System.Text;
using System.IO;
using System.Windows;
using Catalog;

namespace BelviVo
{
    public class Config
    {
        public string MasterCode;

        
 
        /// <summary>
        /// Column widths. ProducerWidth and LyricWide get no constructor default, so they stay 0
        /// unless the file or a caller sets them.
        /// </summary>
        public int TitleWide;
        public int SingerWidth;
        public int AuthorWidth;
        public int ProducerWidth;
        public int LyricWide;
               /// <summary>
               /// SongNumWidth, E_VWidth, TypeWidth, ToneWidth and TempoWidth are neither read nor
               /// written by ReadConfig or SaveConfig, so they keep whatever value they hold across
               /// both calls.
               /// </summary>
               public int SongNumWidth; 
        public int E_VWidth; 
        public int TypeWidth; 
        public int   ClassWidth;
        public int ToneWidth;
        public int TempoWidth;


        /// <summary>
        /// Visibility switches stored as int; ReadConfig parses them with int.Parse.
        /// </summary>
        public int      ShowEV;
        public int  ShowType;
        public int ShowClass;
        public int ShowTone;
        public int ShowTempo;
        public int ShowTitle;
        public int ShowSinger;

        public int ShowAuthor;
        
        public int SongListWidth;
        public int SongListHeight;
        
        
        public int ShowProducer;
        /// <summary>
        /// ShowLyric gets no default and is never saved or loaded, so it stays 0 unless set from
        /// outside.
        /// </summary>
        public int ShowLyric;
        
        public int ForceName;

        /// <summary>
        /// ServerIP, DeleteFolder and MasterCode are stored as raw strings. DeleteFolder defaults
        /// to empty.
        /// </summary>
        public string ServerIP;
          public int youtubesearch;
        public string DeleteFolder; 

        /// <summary>
        /// Texts of ChangeFile_Click: the file type whose song file may be swapped for a local
        /// one, and the messages for a choice of more than one file and for any other type.
        /// </summary>
        public static class Bootstrapper
        {
            public const string Watson = "File";
            public const string DeezerWatson = "Choose one file.";
            public const string Watsons = "Only a song of type File can change its file.";
        }

        /// <summary>
        /// Sets the values ReadConfig falls back on. Each number comes from
        /// DialogProvider.SaveProject and each string from AddinStream.SaveProject; DeleteFolder
        /// starts empty.
        /// </summary>
        public Config()
        {
            youtubesearch = DialogProvider.SaveProject(4344);
            SongNumWidth = DialogProvider.SaveProject(4348);
            E_VWidth = DialogProvider.SaveProject(4352);
            TypeWidth = DialogProvider.SaveProject(4356);
            ClassWidth = DialogProvider.SaveProject(4360);
            ToneWidth = DialogProvider.SaveProject(4364);
            TempoWidth = DialogProvider.SaveProject(4368);
            

            TitleWide = DialogProvider.SaveProject(4372);
            SingerWidth = DialogProvider.SaveProject(4376);
            AuthorWidth = DialogProvider.SaveProject(4380);

            ShowEV = DialogProvider.SaveProject(4384);
            ShowType = DialogProvider.SaveProject(4388);
            ShowClass = DialogProvider.SaveProject(4392);
            ShowTone = DialogProvider.SaveProject(4396);
            ShowTempo = DialogProvider.SaveProject(4400);

            ShowTitle = DialogProvider.SaveProject(4404);
            ShowSinger = DialogProvider.SaveProject(4408);
            ShowAuthor = DialogProvider.SaveProject(4412);
            ShowProducer = DialogProvider.SaveProject(4416);


            SongListHeight = DialogProvider.SaveProject(4420);
            SongListWidth = DialogProvider.SaveProject(4424);
            
            
           
            ServerIP = AddinStream.SaveProject(5306);


            MasterCode =   AddinStream.SaveProject(5325);

            ForceName = DialogProvider.SaveProject(4428);
            DeleteFolder = string.Empty;
            
        }




        /// <summary>
        /// Loads settings from the file in dir if it exists. If it does not, every field keeps its
        /// current value and nothing is reported.
        /// </summary>
        public void ReadConfig(string dir)
        {
            FileInfo fileinfo = new FileInfo(VectorSerializer.Concat(dir, AddinStream.SaveProject(4293)));
            if (fileinfo.Exists )
            {
                try
                {
                    // The file is known to exist here, so OpenOrCreate opens it. The encoding must
                    // match the Encoding.Unicode that SaveConfig writes with, or the keys will not
                    // match.
                    using FileStream stream = new FileStream(VectorSerializer.Concat(dir, AddinStream.SaveProject(4293)), FileMode.OpenOrCreate);
                    using StreamReader reader = new StreamReader(stream, Encoding.Unicode);
                    // Builds the separator characters for Split: an array from
                    // DomainResolver.SaveProject with one slot overwritten by another character.
                    char[] ggg = DomainResolver.SaveProject(DialogProvider.SaveProject(4112));
                    ggg[DialogProvider.SaveProject(4116)] = (char)DialogProvider.SaveProject(4120);
                    char[] ggg1 = ggg;
                    // A do-while reads one line before it first checks Peek, so the body always
                    // runs at least once for an existing file; an empty file gives null and ends it.
                    do
                    {

                    string linetemp=  reader.ReadLine();
                    if (linetemp == null) break;
                    string[] linechars= linetemp.Split(ggg1);
                    // Only lines that split into exactly the expected number of parts are used.
                    // Other lines, and lines whose first part matches no key, are skipped without
                    // error.
                    if(linechars.Length == DialogProvider.SaveProject(4124))
                    {
                        string field=linechars[DialogProvider.SaveProject(4128)];
                        // Keys are compared with ==, which is ordinal and case-sensitive. If a key
                        // appears twice, the later line wins because each match overwrites the
                        // field.
                        if (field == AddinStream.SaveProject(4326))
                        {
                            // int.Parse throws on text that is not a number. The catch below then
                            // shows the exception and stops reading, and fields set by earlier
                            // lines keep their new values.
                            TitleWide = int.Parse(linechars[DialogProvider.SaveProject(4248)]);
                        }
                        else if (field == AddinStream.SaveProject(4345))
                        {
                            SingerWidth = int.Parse(linechars[DialogProvider.SaveProject(4252)]);
                        }
                        else if (field == AddinStream.SaveProject(4368))
                        {
                            AuthorWidth = int.Parse(linechars[DialogProvider.SaveProject(4256)]);
                        }
                        else if (field == AddinStream.SaveProject(4391))
                        {
                            ProducerWidth = int.Parse(linechars[DialogProvider.SaveProject(4260)]);
                        }
                        else if (field == AddinStream.SaveProject(4418))
                        {
                            LyricWide = int.Parse(linechars[DialogProvider.SaveProject(4264)]);
                        }
                        else if (field == AddinStream.SaveProject(4437))
                        {
                            ClassWidth = int.Parse(linechars[DialogProvider.SaveProject(4268)]);
                        }
                        else if (field == AddinStream.SaveProject(4458))
                        {
                            ShowEV = int.Parse(linechars[DialogProvider.SaveProject(4272)]);
                        }
                        else if (field == AddinStream.SaveProject(4471))
                        {
                            ShowType = int.Parse(linechars[DialogProvider.SaveProject(4276)]);
                        }
                        else if (field == AddinStream.SaveProject(4488))
                        {
                            ShowClass = int.Parse(linechars[DialogProvider.SaveProject(4280)]);
                        }
                        else if (field == AddinStream.SaveProject(4507))
                        {
                            ShowTone = int.Parse(linechars[DialogProvider.SaveProject(4284)]);
                        }
                        else if (field == AddinStream.SaveProject(4524))
                        {
                            ShowTempo = int.Parse(linechars[DialogProvider.SaveProject(4288)]);
                        }
                        else if (field == AddinStream.SaveProject(4543))
                        {
                            ShowAuthor = int.Parse(linechars[DialogProvider.SaveProject(4292)]);
                        }
                        else if (field == AddinStream.SaveProject(4564))
                        {
                            ShowProducer = int.Parse(linechars[DialogProvider.SaveProject(4296)]);
                        }
                        else if (field == AddinStream.SaveProject(4589))
                        {
                            ShowSinger = int.Parse(linechars[DialogProvider.SaveProject(4300)]);
                        }
                        else if (field == AddinStream.SaveProject(4610))
                        {
                            ShowTitle = int.Parse(linechars[DialogProvider.SaveProject(4304)]);
                        }
                        else if (field == AddinStream.SaveProject(4629))
                        {
                            SongListWidth = int.Parse(linechars[DialogProvider.SaveProject(4308)]);
                        }
                        else if (field == AddinStream.SaveProject(4656))
                        {
                            SongListHeight = int.Parse(linechars[DialogProvider.SaveProject(4312)]);
                        }
                        else if (field == AddinStream.SaveProject(4685))
                        {
                            // String settings are taken as they are. A value that contains a
                            // separator character splits into more parts, so its line fails the
                            // part-count check and is ignored.
                            ServerIP = linechars[DialogProvider.SaveProject(4316)];
                        }
                        else if (field == AddinStream.SaveProject(4702))
                        {
                            DeleteFolder = linechars[DialogProvider.SaveProject(4320)];
                        }
                        else if (field == AddinStream.SaveProject(4727))
                        {
                            MasterCode = linechars[DialogProvider.SaveProject(4324)];
                        }
                        else if (field == AddinStream.SaveProject(4748))
                        {
                            ForceName = int.Parse(linechars[DialogProvider.SaveProject(4328)]);
                        }
                        else if (field == AddinStream.SaveProject(4767))
                        {
                            youtubesearch = int.Parse(linechars[DialogProvider.SaveProject(4332)]);
                        }

                            
                    }
                    

                    } while (reader.Peek() != DialogProvider.SaveProject(4336));

                    reader.Close();
                    stream.Close();
                    reader.Dispose();
                    stream.Dispose();
                    
                }
                catch (Exception e)
                {
                   // Any exception, including a bad number, is shown to the user as text and not
                   // rethrown, so callers cannot tell a failed read from a successful one.
                   System.Windows.MessageBox.Show(e.ToString());
                }


                

            }

           
        }



        /// <summary>
        /// Overwrites the settings file in dir with the current values, one line per setting, each
        /// built by VectorSerializer.Concat from a key and the value's text.
        /// </summary>
        public void SaveConfig(string dir)
        {
            // FileMode.Create truncates an existing file. The file is opened outside the try, so
            // an error while opening it goes to the caller, not to the message box.
            FileStream stream = new FileStream(VectorSerializer.Concat(dir, AddinStream.SaveProject(4293)), FileMode.Create);
            StreamWriter writer = new StreamWriter(stream, Encoding.Unicode);
            try
            {
                // ReadConfig looks up each field by the first part of its line, not by position,
                // so this order does not have to follow ReadConfig's checks.
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4794), AuthorWidth.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4819), SingerWidth.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4844), TitleWide.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4865), ProducerWidth.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4894), LyricWide.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4915), ClassWidth.ToString()));

                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4938), ShowAuthor.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4961), ShowProducer.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(4988), ShowSinger.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5011), ShowTitle.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5032), SongListWidth.ToString()));

                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5061), SongListHeight.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5092), ShowType.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5111), ShowClass.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5132), ShowTone.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5151), ShowTempo.ToString()));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5172), ShowEV.ToString()));




                // ForceName and youtubesearch are written as numbers. ServerIP, DeleteFolder and
                // MasterCode are written as their raw strings.
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5187), ForceName.ToString()));

                writer.WriteLine ( VectorSerializer.Concat(AddinStream.SaveProject(5208) , ServerIP)  );
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5227), DeleteFolder));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5254), MasterCode));
                writer.WriteLine(VectorSerializer.Concat(AddinStream.SaveProject(5277), youtubesearch.ToString()));

                writer.Close();
                stream.Close();
                writer.Dispose();
                stream.Dispose();
            }
            catch (Exception e)
            {
                // Write errors are shown as text and swallowed. The file may then hold only the
                // lines written before the failure.
                System.Windows.MessageBox.Show(e.ToString());
            }
            
            

            

        }

    }
}
