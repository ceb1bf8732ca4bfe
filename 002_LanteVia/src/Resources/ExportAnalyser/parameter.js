var CDGPNOK = 0.45;
var CDGPEXCEED = 0.05;
var CDGPStepValueAndColor = {
    "0.35": 'rgb(0,176,80)',
    "0.40": 'rgb(255,255,0)',
    "0.45": 'rgb(255,192,0)',
    "0.50": 'rgb(255,0,0)'
};
var CDGPTimeExceedValueAndColor = {
    "0.00": 'rgb(0,176,80)',
    "0.05": 'rgb(255,192,0)',
    "0.10": 'rgb(255,0,0)'
};
