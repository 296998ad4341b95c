public class FormDelibConfig_CAN : FormDelibConfig { public FormDelibConfig_CAN(uint a, uint b, bool c){} }
