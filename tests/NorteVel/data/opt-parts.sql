-- Parts, packages and the tray of opt-small.ssc, added to the run folder's databases.
INSERT OR REPLACE INTO [PART] (`Code`, `PkgCode`, `PkgType`, `Feeder`, `Reel`, `PickAngle`, `Pick_Delay`, `FeederIndexPitch`, `PickRetry`) VALUES
    ('OPT-R10K', 'OPT-R1608', 'LEAD', '8mm', 'Paper', 0, 1, '4mm', 3),
    ('OPT-C100N', 'OPT-C1608', 'LEAD', '8mm', 'Paper', 0, 1, '4mm', 3),
    ('OPT-QFP44', 'OPT-QFP44', 'LEAD', 'TF', 'Embossed', 0, 1, '4mm', 3);
