/*
 * Holds one set of tool settings as plain get/set properties, with no validation and no
 * cross-checks between values. Comment starts as an empty string and the torque and angle limit
 * flags start true; every other field takes its type's default. Clone gives an independent copy.
 * GetListParameterInfoProperties builds a map from property name to PropertyInfo by reflection and
 * fills the static name list that LstParamPropName returns, so that list is null until the method
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SYNETIX
{
    /// <summary>
    /// パラメータ設定情報格納クラス
    /// </summary>
    public class ParameterInfo
    {
        /// <summary>
        /// WIRELESS_COM is 0 and STAND_ALONE follows as 1, then F_MODE jumps to 4, so 2 and 3 have
        /// no names.
        /// </summary>
        public enum TOOL_MODE
        {
            WIRELESS_COM = 0,
            STAND_ALONE,
            F_MODE = 4,
        }

        /// <summary>
        /// Values run 0, 1, 2 in declaration order.
        /// </summary>
        public enum CROSS_THREAD_REDUCTION
        {
            OFF =0,
            SSUS_TIMING,
            REVERSE360,
        }

        /// <summary>
        /// Values run 0, 1, 2 in declaration order.
        /// </summary>
        public enum SNUG_MODE
        {
            START_ATTACK = 0,
            GRAPH,
            SHUTOFF_TORQUE,
        }

        /* Tool Mode */
        private int _iToolMode;
        /// <summary>
        /// Stored as a plain int; nothing in this class restricts it to the TOOL_MODE values or
        /// converts between them.
        /// </summary>
        public int ToolMode { get => _iToolMode; set => _iToolMode = value; }

        private string _strComment="";
        /// <summary>
        /// Starts empty rather than null, so a new instance returns an empty string here until
        /// another value is assigned.
        /// </summary>
        public string Comment { get => _strComment; set => _strComment = value; }
        
        private int _iToolModelType;
        public int ToolModelType { get => _iToolModelType; set => _iToolModelType = value; }

        /* Torque Range */
        private bool _bIndividualVariation;
        /// <summary>
        /// IndividualVariation and IndividualVariationFlag are separate bools; neither is set from
        /// the other here.
        /// </summary>
        public bool IndividualVariation { get => _bIndividualVariation; set => _bIndividualVariation = value; }
        private bool _bIndividualVariationFlag;
        public bool IndividualVariationFlag { get => _bIndividualVariationFlag; set => _bIndividualVariationFlag = value; }
        private double _dTorqueBandInfo;
        public double TorqueBandInfo { get => _dTorqueBandInfo; set => _dTorqueBandInfo = value; }

        /* Default Correction Factor(α,β)/Control Factor */
        private double _dCorrectionFactorAlpha;
        public double CorrectionFactorAlpha { get => _dCorrectionFactorAlpha; set => _dCorrectionFactorAlpha = value; }
        private double _dCorrectionFactorBeta;
        public double CorrectionFactorBeta { get => _dCorrectionFactorBeta; set => _dCorrectionFactorBeta = value; }

        /* Target Torque */
        private double _dTorqueTarget;
        public double TorqueTarget { get => _dTorqueTarget; set => _dTorqueTarget = value; }


        /* Final Torque Limit */
        private double _dTorqueMAXlimit;
        /// <summary>
        /// TorqueMAXlimit and TorqueMINlimit are stored independently; nothing here checks that the
        /// maximum is above the minimum.
        /// </summary>
        public double TorqueMAXlimit { get => _dTorqueMAXlimit; set => _dTorqueMAXlimit = value; }
        private double _dTorqueMINlimit;
        public double TorqueMINlimit { get => _dTorqueMINlimit; set => _dTorqueMINlimit = value; }
        private bool _bTorqueMAXlimitFlag=true;
        /// <summary>
        /// Both final-torque limit flags start true, unlike the other bools, which start false.
        /// </summary>
        public bool TorqueMAXlimitFlag { get => _bTorqueMAXlimitFlag; set => _bTorqueMAXlimitFlag = value; }
        private bool _bTorqueMINlimitFlag=true;
        public bool TorqueMINlimitFlag { get => _bTorqueMINlimitFlag; set => _bTorqueMINlimitFlag = value; }
        private double _dTorqueMaxTolerance;
        public double TorqueMaxTolerance { get => _dTorqueMaxTolerance; set => _dTorqueMaxTolerance = value; }
        private double _dTorqueMinTolerance;
        public double TorqueMinTolerance { get => _dTorqueMinTolerance; set => _dTorqueMinTolerance = value; }

        /* Torque Offset */
        private double _dTorqueOffsetCT;
        public double TorqueOffsetCT { get => _dTorqueOffsetCT; set => _dTorqueOffsetCT = value; }
        private double _dTorqueOffsetDT;
        public double TorqueOffsetDT { get => _dTorqueOffsetDT; set => _dTorqueOffsetDT = value; }

        /* TorqueSocketLength */
        private int _iTorqueSocketLength;
        public int TorqueSocketLength { get => _iTorqueSocketLength; set => _iTorqueSocketLength = value; }

        /* BoltSize */
        private int _iBoltSize;
        public int BoltSize { get => _iBoltSize; set => _iBoltSize = value; }

        /* Cross-thread Reduction */
        private int _iCrossThreadReduction;
        /// <summary>
        /// A plain int as well, not tied to the CROSS_THREAD_REDUCTION values by any code in this
        /// class.
        /// </summary>
        public int CrossThreadReduction { get => _iCrossThreadReduction; set => _iCrossThreadReduction = value; }
        private double _dSSUStiming;
        public double SSUStiming { get => _dSSUStiming; set => _dSSUStiming = value; }

        /* Hits Number */
        private int _iHitsNumber;
        public int HitsNumber { get => _iHitsNumber; set => _iHitsNumber = value; }

        /* ReTightening Prevention */
        private double _dRetightPrevention;
        public double RetightPrevention { get => _dRetightPrevention; set => _dRetightPrevention = value; }

        /* Run Down Setting */
        /* Constans Speed Control Speed */
        private int _iConstantSpeedControlSpeed;
        public int ConstantSpeedControlSpeed { get => _iConstantSpeedControlSpeed; set => _iConstantSpeedControlSpeed = value; }
        /* Rotational Angle Shut-Off */
        private bool _bAngleShutOff;
        public bool AngleShutOff { get => _bAngleShutOff; set => _bAngleShutOff = value; }
        private double _dAngleNLmaxlimit;
        public double AngleNLmaxlimit { get => _dAngleNLmaxlimit; set => _dAngleNLmaxlimit = value; }
        private double _dAngleNLminlimit;
        public double AngleNLminlimit { get => _dAngleNLminlimit; set => _dAngleNLminlimit = value; }
        private bool _bAngleNLmaxlimitFlag=true;
        /// <summary>
        /// The four angle limit flags also start true on a new instance.
        /// </summary>
        public bool AngleNLmaxlimitFlag { get => _bAngleNLmaxlimitFlag; set => _bAngleNLmaxlimitFlag = value; }
        private bool _bAngleNLminlimitFlag=true;
        public bool AngleNLminlimitFlag { get => _bAngleNLminlimitFlag; set => _bAngleNLminlimitFlag = value; }
        private double _dAngleASmaxlimit;
        public double AngleASmaxlimit { get => _dAngleASmaxlimit; set => _dAngleASmaxlimit = value; }
        private double _dAngleASminlimit;
        public double AngleASminlimit { get => _dAngleASminlimit; set => _dAngleASminlimit = value; }
        private bool _bAngleASmaxlimitFlag=true;
        public bool AngleASmaxlimitFlag { get => _bAngleASmaxlimitFlag; set => _bAngleASmaxlimitFlag = value; }
        private bool _bAngleASminlimitFlag=true;
        public bool AngleASminlimitFlag { get => _bAngleASminlimitFlag; set => _bAngleASminlimitFlag = value; }
        /* Rotational Speed(No Load Value) */
        private double _dRpmNoLoadValue;
        public double RpmNoLoadValue { get => _dRpmNoLoadValue; set => _dRpmNoLoadValue = value; }
        /* Rotational Speed(vari.speed cont.) */
        private bool _bRpmVariableSpeedCont;
        public bool RpmVariableSpeedCont { get => _bRpmVariableSpeedCont; set => _bRpmVariableSpeedCont = value; }

        /* Snug Graph Setting */
        private int _iSnugMode;
        /// <summary>
        /// Stored as an int; SNUG_MODE values must be cast to be assigned here.
        /// </summary>
        public int SnugMode { get => _iSnugMode; set => _iSnugMode = value; }
        private double _dSnugDetectThresh;
        public double SnugDetectThresh { get => _dSnugDetectThresh; set => _dSnugDetectThresh = value; }
        private double _dSnugDetectStartAngle;
        public double SnugDetectStartAngle { get => _dSnugDetectStartAngle; set => _dSnugDetectStartAngle = value; }
        private double _dSnugPointTorque;
        public double SnugPointTorque { get => _dSnugPointTorque; set => _dSnugPointTorque = value; }
        private int _iSnugJudgmentLevel;
        public int SnugJudgmentLevel { get => _iSnugJudgmentLevel; set => _iSnugJudgmentLevel = value; }
        private int _iWaveDataSaveTiming;
        public int WaveDataSaveTiming { get => _iWaveDataSaveTiming; set => _iWaveDataSaveTiming = value; }

        /* Auxiliary Function */
        /* DisableReverse */
        private bool _bDisableReverse;
        public bool DisableReverse { get => _bDisableReverse; set => _bDisableReverse = value; }
        /* RundownErrDetecValue */
        private double _dRundownErrDetecValue;
        public double RundownErrDetecValue { get => _dRundownErrDetecValue; set => _dRundownErrDetecValue = value; }

        /* Snug Detection */
        private double _dSnugDetectDelay;
        public double SnugDetectDelay { get => _dSnugDetectDelay; set => _dSnugDetectDelay = value; }
        private bool _dCancelBeforeSnug;
        public bool CancelBeforeSnug { get => _dCancelBeforeSnug; set => _dCancelBeforeSnug = value; }

        /* Fine Adjustment */
        private double _dCTalpha;
        public double CTalpha { get => _dCTalpha; set => _dCTalpha = value; }
        private double _dDTbeta;
        public double DTbeta { get => _dDTbeta; set => _dDTbeta = value; }

        /*Reserve*/
        private int _iDTtuneRate;
        public int DTtuneRate { get => _iDTtuneRate; set => _iDTtuneRate = value; }
        private double _dDTtuneVal;
        public double DTtuneVal { get => _dDTtuneVal; set => _dDTtuneVal = value; }
        private int _dDTtuneLargeVal;
        public int DTtuneLargeVal { get => _dDTtuneLargeVal; set => _dDTtuneLargeVal = value; }
        private double _dCTtuneLower;
        public double CTtuneLower { get => _dCTtuneLower; set => _dCTtuneLower = value; }
        private double _dCTtuneUpper;
        public double CTtuneUpper { get => _dCTtuneUpper; set => _dCTtuneUpper = value; }
        private double _dCTtuneStep;
        public double CTtuneStep { get => _dCTtuneStep; set => _dCTtuneStep = value; }
        private int _dCTtuneLargeStep;
        public int CTtuneLargeStep { get => _dCTtuneLargeStep; set => _dCTtuneLargeStep = value; }

        /* Function */

        /* Buzzer */
        private int _iBuzzer;
        public int Buzzer { get => _iBuzzer; set => _iBuzzer = value; }

        /* Common Function */
        public ParameterInfo Clone()
        {
            // MemberwiseClone copies every instance field. All of them are value types or strings,
            // which cannot be changed in place, so setting a property on the copy never alters the
            // original. The static name list and dictionary are not part of the copy.
            return (ParameterInfo)MemberwiseClone();
        }

        /// <summary>
        /// Static, so shared by every instance. Both collections are replaced on each call to
        /// GetListParameterInfoProperties and are null before the first call.
        /// </summary>
        private static List<string> _lstParamPropName;
        private static Dictionary<string, PropertyInfo> _dictParamProp;

        /// <summary>
        /// Builds new collections on every call instead of reusing the earlier ones, so a caller
        /// holding an earlier dictionary keeps that old object. GetProperties with no arguments
        /// also returns public static properties, so LstParamPropName appears next to the settings.
        /// The list keeps the names in the order reflection returned them, and the dictionary uses
        /// each name once as its key.
        /// </summary>
        public static Dictionary<string, PropertyInfo> GetListParameterInfoProperties()
        {
            _lstParamPropName = new List<string>();
            _dictParamProp = new Dictionary<string, PropertyInfo>();
            foreach (var prop in typeof(ParameterInfo).GetProperties())
            {
                _lstParamPropName.Add(prop.Name);
                _dictParamProp.Add(prop.Name, prop);
            }
            return _dictParamProp;
        }

        /// <summary>
        /// Returns the list built by the last GetListParameterInfoProperties call, or null if that
        /// method has not run yet.
        /// </summary>
        public static List<string> LstParamPropName { get => _lstParamPropName; }
    }
}
