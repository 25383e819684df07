/*
 * Holds fixed minimum and maximum bounds for a set of named settings, as four preset tables built
 * once in the constructor and read through get-only properties, plus one list that callers set
 * themselves. Every preset holds the same 18 item names in the same order. The tables differ only
 * in the three torque entries and NoLoadSpeed, and the Unknown table uses the widest of these
 * bounds. Nothing in this class checks a value against a range.
 */
using System.Collections.Generic;

namespace SYNETIX
{
    public class ParameterRange
    {
        /// <summary>
        /// The constructor does not fill this list, so it stays null until a caller assigns one
        /// through ListParamRanges. The setter stores the given reference itself.
        /// </summary>
        private List<ParamRange> _lstParamRanges;
        public List<ParamRange> ListParamRanges
        {
            get
            {
                return _lstParamRanges;
            }
            set
            {
                _lstParamRanges = value;
            }
        }

        /// <summary>
        /// Preset with the narrowest torque bounds: Shut-offTorque 10 to 70, UpperLimitTorque 10 to
        /// 999.9, LowerLimitTorque 0 to 70. The getter returns the list object itself, so adding or
        /// removing items through it changes the table for every later reader of this instance.
        /// </summary>
        private List<ParamRange> _lstParamMH1;
        public List<ParamRange> ListParamMH1
        {
            get
            {
                return _lstParamMH1;
            }
        }

        /// <summary>
        /// Same items as ListParamMH1, but Shut-offTorque is 30 to 140 and UpperLimitTorque starts
        /// at 30. NoLoadSpeed keeps 1500 to 2300.
        /// </summary>
        private List<ParamRange> _lstParamMH2;
        public List<ParamRange> ListParamMH2
        {
            get
            {
                return _lstParamMH2;
            }
        }
        /// <summary>
        /// Highest torque preset, with Shut-offTorque 50 to 250. It is the only preset whose
        /// NoLoadSpeed stops at 1900 instead of 2300.
        /// </summary>
        private List<ParamRange> _lstParamNH1;
        public List<ParamRange> ListParamNH1
        {
            get
            {
                return _lstParamNH1;
            }
        }
        /// <summary>
        /// Fallback table whose bounds contain every range of the other three presets. The torque
        /// items span 0 to 999.9 and NoLoadSpeed spans 0 to 9999, so a value inside any preset's
        /// range also falls inside this one.
        /// </summary>
        private List<ParamRange> _lstParamUnknown;
        public List<ParamRange> ListParamUnknown
        {
            get
            {
                return _lstParamUnknown;
            }
        }

        /// <summary>
        /// One named bound pair. Because this is a struct, an element read from a
        /// List&lt;ParamRange&gt; is a copy, so changing Min or Max means replacing the whole
        /// element, for example list[i] = new ParamRange(name, min, max).
        /// </summary>
        public struct ParamRange
        {
            public string Item;
            public double Min;
            public double Max;
            /// <summary>
            /// Parameters are, in order, the name, the minimum and the maximum.
            /// </summary>
            public ParamRange(string a,double b ,double c)
            {
                Item = a;
                Min = b;
                Max = c;
            }
        }

        /// <summary>
        /// Builds all four presets eagerly, so their properties are never null after construction.
        /// Every list uses one item order, so index i names the same setting in each preset. Keep
        /// that order when adding an item to any table.
        /// </summary>
        public ParameterRange()
        {
            _lstParamMH1 = new List<ParamRange>();
            _lstParamMH1.Add(new ParamRange("Shut-offTorque", 10, 70));
            _lstParamMH1.Add(new ParamRange("UpperLimitTorque", 10, 999.9));
            _lstParamMH1.Add(new ParamRange("LowerLimitTorque", 0, 70));
            _lstParamMH1.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamMH1.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamMH1.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamMH1.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamMH1.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamMH1.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamMH1.Add(new ParamRange("NoLoadSpeed", 1500, 2300));
            _lstParamMH1.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamMH1.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamMH1.Add(new ParamRange("SnugTorque", 0, 999.9));
            // The last five items are small whole-number ranges (0 to 3, 0 to 1, 0 to 7), but they
            // are stored as double like every other bound.
            _lstParamMH1.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamMH1.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamMH1.Add(new ParamRange("SSUStiming", 0, 1));
            _lstParamMH1.Add(new ParamRange("SnugDetectDelay", 0, 3));
            _lstParamMH1.Add(new ParamRange("SnugLevel", 0, 7));

            _lstParamMH2 = new List<ParamRange>();
            _lstParamMH2.Add(new ParamRange("Shut-offTorque", 30, 140));
            _lstParamMH2.Add(new ParamRange("UpperLimitTorque", 30, 999.9));
            _lstParamMH2.Add(new ParamRange("LowerLimitTorque", 0, 140));
            _lstParamMH2.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamMH2.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamMH2.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamMH2.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamMH2.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamMH2.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamMH2.Add(new ParamRange("NoLoadSpeed", 1500, 2300));
            _lstParamMH2.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamMH2.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamMH2.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamMH2.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamMH2.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamMH2.Add(new ParamRange("SSUStiming", 0, 1));
            _lstParamMH2.Add(new ParamRange("SnugDetectDelay", 0, 3));
            _lstParamMH2.Add(new ParamRange("SnugLevel", 0, 7));

            _lstParamNH1 = new List<ParamRange>();
            _lstParamNH1.Add(new ParamRange("Shut-offTorque", 50, 250));
            _lstParamNH1.Add(new ParamRange("UpperLimitTorque", 50, 999.9));
            _lstParamNH1.Add(new ParamRange("LowerLimitTorque", 0, 250));
            _lstParamNH1.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamNH1.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamNH1.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamNH1.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamNH1.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamNH1.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamNH1.Add(new ParamRange("NoLoadSpeed", 1500, 1900));
            _lstParamNH1.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamNH1.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamNH1.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamNH1.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamNH1.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamNH1.Add(new ParamRange("SSUStiming", 0, 1));
            _lstParamNH1.Add(new ParamRange("SnugDetectDelay", 0, 3));
            _lstParamNH1.Add(new ParamRange("SnugLevel", 0, 7));

            _lstParamUnknown = new List<ParamRange>();
            _lstParamUnknown.Add(new ParamRange("Shut-offTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("UpperLimitTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("LowerLimitTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamUnknown.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamUnknown.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("NoLoadSpeed", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamUnknown.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamUnknown.Add(new ParamRange("SSUStiming", 0, 1));
            _lstParamUnknown.Add(new ParamRange("SnugDetectDelay", 0, 3));
            _lstParamUnknown.Add(new ParamRange("SnugLevel", 0, 7));
        }
    }
}
