-- The donate table that the donation poll reads (DonationHandler): one row a donation.
CREATE TABLE IF NOT EXISTS donate (
  d_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  d_uoaccount VARCHAR(64) NOT NULL,
  d_amount INT NOT NULL,
  d_canbeprocessed TINYINT NOT NULL DEFAULT 0,
  d_processed TINYINT NOT NULL DEFAULT 0,
  d_status VARCHAR(32) NOT NULL DEFAULT ''
);
