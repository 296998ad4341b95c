/*
 * Builds the module configuration tree in the main form: a root named after the current module
 * with Interface and Submodules children, then one child under Interface for each XML form that
 * the lookup file lists for that module ID. All tree changes go through DT_FormUtils.ThreadInvoke
 * on the tree view, and DMC_CreateTreeView must run before DMC_LoadXMLForms because the forms are
 * added under Nodes[0].Nodes[0].
 */
using System;
using System.Collections.Generic;
using System.Linq;

//laden der Datei

using System.Windows.Forms;

#region DM Module Configuration
internal static class DMC_Main {
    public const int PADDING_TOP = 21;
	public const int PADDING_LEFT = 10;
	public const int COLUMN_FIRST = 2;
	public const int COLUMN_FIRST_ADDITIONAL = 4;
	public const int COLUMN_SECOND = 15;
	public const int COLUMN_SECOND_ADDITIONAL = 17;
	public const int COLUMN_THIRD = 28;
	public const int COLUMN_THIRD_TEXT = 32;
	
	public static DT_XML_Filename_Lookup.LookupManager xml_lookup_manager;
	public static bool          dmc_moduleHasXMLForms;
	
	//liest XML_Lookup aus ex. List<> und deklariert sie
	public static void DMC_CreateModuleConfig()
	{
		// Order matters: the loader indexes Nodes[0].Nodes[0], which exists only after the tree
		// view is created, and nodes are expanded last so the added forms show.
		DMC_CreateTreeView();
		DMC_LoadXMLForms();
		DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => FormMain.formMain.treeView_moduleConfig.ExpandAll());
	}//public static void DMC_CreateModuleConfig()

	public static void DMC_ClearModuleConfig()
	{
		// Calling DMC_CreateModuleConfig again without clearing first would add a second root,
		// while forms would still go under the first.
		DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => FormMain.formMain.treeView_moduleConfig.Nodes.Clear());
	}//public static void DMC_ClearModuleConfig()
	
	//öffnen und schließen aller XML Filenames
	public static void DMC_LoadXMLForms()
	{
		// Reset before loading so a module with no matching entries, or a failed load, leaves it
		// false.
		dmc_moduleHasXMLForms = false;
		xml_lookup_manager = DT_XML_Filename_Lookup.LoadLookupFile();
		if (xml_lookup_manager != null)
		{
			// The lookup lists are parallel: index i ties a module ID to its lists of filenames
			// and German and English descriptions, and j indexes within those.
			for (int i = 0; i < xml_lookup_manager.lookupListModuleID.Count; i++)
			{
				//wenn Module ID übereinstimmt?
				if (FormMain.module.MS_moduleID == xml_lookup_manager.lookupListModuleID[i])
				{
					//prüfen, ob mehr als 0
					if (xml_lookup_manager.lookupListXMLFilenames[i].Count() > 0)
						//Schleife durch alle XML Files 
						for (int j = 0; j < xml_lookup_manager.lookupListXMLFilenames[i].Count(); j++)
						{
							// "de" selects the German label; any other language value falls back
							// to English.
							switch (FormMain.current_language)
							{
								case "de": DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes[0].Nodes.Add(xml_lookup_manager.lookupListXMLDescriptionDE[i][j])); break;
								case "en":
								default: DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes[0].Nodes.Add(xml_lookup_manager.lookupListXMLDescriptionEN[i][j])); break;
							}//switch(FormMain.current_language)
							dmc_moduleHasXMLForms = true;
							// Stores the XML filename in the Tag of the last child under
							// Interface, which relies on the node just added being last.
							DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes[0].Nodes[FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes[0].Nodes.Count - 1].Tag = xml_lookup_manager.lookupListXMLFilenames[i][j]);
						}//for (int j = 0; j < xml_lookup_manager.lookupListXMLFilenames[i].Count(); j++)
				}//if(FormMain.module.MS_moduleID == xml_lookup_manager.lookupListModuleID[i])
			}//for (int i = 0; i < xml_lookup_manager.lookupListModuleID.Count; i++)
		}//if (xml_lookup_manager != null)
		else
		{
            System.Windows.Forms.MessageBox.Show("Error: Could not load 'dt_mod_lookup_file.xml' from folder 'mod_config_files\\interfaces'");
		}//hier kann xml_lookup_file nicht geladen werden geladen
	}//public static void DMC_LoadXMLForms()

	private static void DMC_CreateTreeView()
	{
		DT_FormUtils.ThreadInvoke(FormMain.formMain.treeView_moduleConfig, () => { FormMain.formMain.treeView_moduleConfig.Nodes.Add(FormMain.module.MS_moduleName); FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes.Add("Interface"); FormMain.formMain.treeView_moduleConfig.Nodes[0].Nodes.Add("Submodules"); });
	}//private static void DMC_CreateTreeView()
}
#endregion DM Module Configuration
