public class FormDelibConfig_USB : FormDelibConfig { public FormDelibConfig_USB(uint a, uint b, bool c){} }
