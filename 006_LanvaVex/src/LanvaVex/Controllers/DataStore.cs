/*
 * Persists four models as XML text files through the MvvmCross file store, each under a fixed file
 * name. Every Load method goes through LoadAndDeserialize, which returns the type's default (null
 * for a class) when the file is missing or the XML is bad; only tech preferences are replaced with
 * a new instance. Save methods run SerializeAndSave on a background task, using the writer
 * settings and empty namespace map from Serialization. PurgeAsync deletes the dispatch, settings
 * and equipment files but leaves tech preferences in place.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using PritaBex.Models;
using RalroVo;
using SolveTia;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;

namespace LanvaVex.Controllers
{
  /// <summary>
  /// The default RENBEDOR DataStore.  This class reads and writes to the default RENBEDOR Cache files.  
  /// </summary>
  public class DataStore
  {
    #region File Names

    /// <summary>
    /// Names are relative to the file store root; after a rename, data saved under the old name is
    /// no longer read.
    /// </summary>
    private const string FILENAME_MOBILEDISPATCHES = "MobileDispatches.xml";

    private const string FILENAME_MOBILESETTINGS = "MobileSettings.xml";

    private const string FILENAME_EQUIPMENTSETTINGS = "EquipmentSettings.xml";

    private const string FILENAME_TECHPREFERENCES = "TechPreferencesModel.xml";

    #endregion

    /// <summary>
    /// Loads the MobileDispatches
    /// </summary>
    /// <returns>The MobileDispatches.</returns>
    public static MobileDispatches LoadMobileDispatches()
    {
      
      // Gives the type's default, null for a class, when the file is missing or unreadable, so
      // callers must handle that result.
      return LoadAndDeserialize<MobileDispatches>(FILENAME_MOBILEDISPATCHES);
      
    }

    /// <summary>
    /// Saves the MobileDispatches
    /// </summary>
    /// <param name="MobileDispatches">MobileDispatches.</param>
    public static async Task SaveMobileDispatchesAsync(MobileDispatches MobileDispatches)
    {
      // Serialization and writing run on a thread-pool task; serialization errors are swallowed
      // inside SerializeAndSave, so awaiting this does not reveal them.
      await Task.Factory.StartNew(() => SerializeAndSave<MobileDispatches>(FILENAME_MOBILEDISPATCHES, MobileDispatches));
    }

    /// <summary>
    /// Loads the MobileSettings
    /// </summary>
    /// <returns>The MobileSettings.</returns>
    public static MobileSettings LoadMobileSettings()
    {
      return LoadAndDeserialize<MobileSettings>(FILENAME_MOBILESETTINGS);
      
    }

    /// <summary>
    /// Saves the MobileSettings
    /// </summary>
    /// <param name="MobileSettings">MobileSettings.</param>
    public static async Task SaveMobileSettingsAsync(MobileSettings MobileSettings)
    {
      await Task.Factory.StartNew(() => SerializeAndSave<MobileSettings>(FILENAME_MOBILESETTINGS, MobileSettings));
    }

    /// <summary>
    /// Loads the EquipmentSettings
    /// </summary>
    /// <returns>The EquipmentSettings.</returns>
    public static EquipmentSettings LoadEquipmentSettings()
    {
      return LoadAndDeserialize<EquipmentSettings>(FILENAME_EQUIPMENTSETTINGS);
    }

    /// <summary>
    /// Saves the EquipmentSettings
    /// </summary>
    /// <param name="EquipmentSettings">EquipmentSettings.</param>
    public static async Task SaveEquipmentSettingsAsync(EquipmentSettings EquipmentSettings)
    {
      await Task.Factory.StartNew(() => SerializeAndSave<EquipmentSettings>(FILENAME_EQUIPMENTSETTINGS, EquipmentSettings));
    }

    /// <summary>
    /// Loads the TechPreferencesModel
    /// </summary>
    /// <returns>The TechPreferencesModel.</returns>
    public static TechPreferencesModel LoadTechPreferences()
    {
      // Unlike the other loaders, this one never returns null: a missing or unreadable file yields
      // a new preferences object with its defaults.
      TechPreferencesModel TechPreferencesModel = null;
      TechPreferencesModel = LoadAndDeserialize<TechPreferencesModel>(FILENAME_TECHPREFERENCES);

      if (TechPreferencesModel == null)
        TechPreferencesModel = new TechPreferencesModel();

      return TechPreferencesModel;
    }

    /// <summary>
    /// Saves the TechPreferencesModel
    /// </summary>
    /// <param name="TechPreferencesModel">TechPreferencesModel.</param>
    public static async Task SaveTechPreferencesAsync(TechPreferencesModel TechPreferencesModel)
    {
      await Task.Factory.StartNew(() => SerializeAndSave<TechPreferencesModel>(FILENAME_TECHPREFERENCES, TechPreferencesModel));
    }

    /// <summary>
    /// The in-SharedCore function to load and deserialize.
    ///  This function is compatible with all the above Load functions.
    /// </summary>
    /// <returns>The deserialized model.</returns>
    /// <param name="szFilename">Filename to read.</param>
    public static T LoadAndDeserialize<T>(string szFilename)
    {
      T Model = default(T);

      string result = "";

      // The file store is resolved from the MvvmCross container on every call, so IMvxFileStore
      // must be registered before any load or save.
      IMvxFileStore SystemFS = Mvx.Resolve<IMvxFileStore>();

      // When the read fails, parsing is skipped and the default model is returned.
      if (SystemFS.TryReadTextFile (szFilename, out result))
      {
        using (var reader = XmlReader.Create(new System.IO.StringReader(result)))
        {
          try
          {
            var serializer = new XmlSerializer(typeof(T));
            // If the document's root element does not match what the serializer for T expects,
            // Model stays default without throwing.
            if (serializer.CanDeserialize(reader))
            {
              Model = (T)(serializer.Deserialize(reader));
            }
          }
          catch (Exception)
          {
            //Something is wrong with the xml (or maybe you just added a new feature so the xml is non-compliant)
            //Don't throw.  Just let the model remain default.
          }
        }
      }

      return Model;
    }

    /// <summary>
    /// The in-SharedCore function to serialize and save.
    ///  This function is compatible with all the above Save functions.
    /// </summary>
    /// <param name="szFilename">Filename to write.</param>
    /// <param name="model">Model.</param>
    public static void SerializeAndSave<T>(string szFilename, T model)
    {
      StringBuilder builder = new StringBuilder();
      // A null model skips serialization, so an empty string is written over any saved file; a
      // later load of that empty text fails inside the try and returns the default.
      if (model != null)
      {
        // The writer is disposed before the builder is read below, which flushes all output into
        // it.
        using (var writer = XmlWriter.Create(builder, Serialization.GetXmlWriterSettings()))
        {
          try
          {
            var serializer = new XmlSerializer(typeof(T));
            // The empty namespace map keeps xsi and xsd declarations off the root element.
            serializer.Serialize(writer, model, Serialization.GetXmlSerializerNamespaces());
          }
          catch (Exception)
          {
            //Something is wrong with the model (or maybe you are trying to serialize something without your serializers being complete.  This used to crash.  Now, just return.
            return;
          }

        }
      }

      IMvxFileStore SystemFS = Mvx.Resolve<IMvxFileStore>();

      // This runs only after serialization succeeds, because the catch returns early, so a failed
      // serialization leaves the existing file untouched.
      SystemFS.WriteFile(szFilename, builder.ToString());

    }

    /// <summary>
    /// Serializes and saves the model on a background task.
    /// </summary>
    /// <param name="szFilename">Filename to write.</param>
    /// <param name="model">Model.</param>
    /// <param name="complete">Complete action.</param>
    private static void SerializeAndSaveAsync<T>(string szFilename, T model, Action complete)
    {
      // Follows the same steps as SerializeAndSave, but the task is started and not returned. The
      // complete action runs only after a successful write and never when serialization fails.
      Task.Factory.StartNew(() =>
        {
          StringBuilder builder = new StringBuilder();
          using (var writer = XmlWriter.Create(builder, Serialization.GetXmlWriterSettings()))
          {
            try
            {
              var serializer = new XmlSerializer(typeof(T));
              serializer.Serialize(writer, model, Serialization.GetXmlSerializerNamespaces());
            }
            catch (Exception)
            {
              //Something is wrong with the model (or maybe you are trying to serialize something without your serializers being complete.  This used to crash.  Now, just return.
              return;
            }
          }

          IMvxFileStore SystemFS = Mvx.Resolve<IMvxFileStore>();

          SystemFS.WriteFile(szFilename, builder.ToString());

          // complete runs on the worker thread, not the caller's thread.
          if (complete != null)
          {
            complete();
          }
        }
      );
    }

    public static async Task PurgeAsync()
    {
      // TechPreferencesModel.xml is not deleted, so tech preferences survive a purge.
      await Task.Factory.StartNew(() => 
      {
        IMvxFileStore SystemFS = Mvx.Resolve<IMvxFileStore>();

        SystemFS.DeleteFile(FILENAME_MOBILEDISPATCHES);
        SystemFS.DeleteFile(FILENAME_MOBILESETTINGS);
        SystemFS.DeleteFile(FILENAME_EQUIPMENTSETTINGS);
      });
    }
  }
}
