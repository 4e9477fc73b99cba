/*
 * Holds a table pairing ambient light sensor readings with display luminance, and looks up the
 * system's default light sensor through the Windows sensor API when constructed. Callers use
 * IsALSSupport to learn whether a sensor was found.
 */
using Windows.Devices.Sensors;

namespace LG_Control_Center
{
    class ALSController
    {
        /// <summary>
        /// Null when LightSensor.GetDefault finds no sensor; IsALSSupport tests exactly this null.
        /// </summary>
        private LightSensor      _sensor;
        private int[,]           ALSTable;

        public ALSController()
        {
            // The sensor column never decreases, running from 0 to 445. The luminance column also
            // never decreases, running from 12 to 100.
            ALSTable = new int[,]
            {   // ALS     Luminance(nit)
                   {   0    ,   12} ,
                   {   1    ,   35} ,
                   {   2    ,   39} ,
                   {   5    ,   51} ,
                   {  13    ,   61} ,
                   {  16    ,   62} ,
                   {  17    ,   63} ,
                   {  18    ,   64} ,
                   {  19    ,   65} ,
                   {  20    ,   66} ,
                   {  26    ,   70} ,
                   {  31    ,   71} ,
                   {  39    ,   73} ,
                   {  44    ,   74} ,
                   {  47    ,   75} ,
                   {  52    ,   76} ,
                   {  58    ,   77} ,
                   {  67    ,   78} ,
                   {  81    ,   80} ,
                   {  94    ,   82} ,
                   { 100    ,   83} ,
                   { 120    ,   86} ,
                   { 120    ,   86} ,
                   { 138    ,   88} ,
                   { 160    ,   90} , 
                   { 171    ,   91} , 
                   { 189    ,   92} , 
                   { 209    ,   94} , 
                   { 210    ,   94} , 
                   { 217    ,   94} , 
                   { 224    ,   95} , 
                   { 230    ,   95} , 
                   { 233    ,   95} , 
                   { 241    ,   95} , 
                   { 252    ,   96} , 
                   { 257    ,   96} , 
                   { 279    ,   96} , 
                   { 360    ,   99} , 
                   { 445    ,  100}
            };

            // GetDefault returns null when no ambient light sensor is present, so construction
            // still succeeds on machines without one.
            _sensor = LightSensor.GetDefault();
        }

        /// <summary>
        /// Reflects only the lookup done at construction; the system is not queried again.
        /// </summary>
        public bool IsALSSupport()
        {
            if (_sensor != null)
            {
                return true;
            }
            return false;
        }
    }
}
