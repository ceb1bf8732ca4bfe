const DEFAULTCDGPNOK = 0.45;
const DEFAULTCDGPEXCEED = 0.05;
const DEFAULTCDGPStepValueAndColor = {
    "0.35": 'rgb(0,176,80)',
    "0.40": 'rgb(255,255,0)',
    "0.45": 'rgb(255,192,0)',
    "0.50": 'rgb(255,0,0)'
};
const DEFAULTCDGPTimeExceedValueAndColor = {
    "0.00": 'rgb(0,176,80)',
    "0.05": 'rgb(255,192,0)',
    "0.10": 'rgb(255,0,0)'
};
