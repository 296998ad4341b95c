public class FormDelibConfig_SER : FormDelibConfig { public FormDelibConfig_SER(uint a, uint b, bool c){} }
